/*
 * Declares the handler delegate type that takes a DataSendEventArgs argument.
 */
using static AlteTro.LormevexWinSocket;

namespace XGWinFormControlLib {
    
    
    public delegate void DataSendEventHandler(object sender, DataSendEventArgs args);
}
