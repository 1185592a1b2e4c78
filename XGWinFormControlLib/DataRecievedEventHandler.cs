/*
 * Declares the handler delegate type that takes a DataRecievedEventArgs argument.
 */
using static AlteTro.LormevexWinSocket;

namespace XGWinFormControlLib {
    
    
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);
}
