/*
 * A user control that connects to the server address typed in TextIP, sends typed lines and shows
 * server replies. Connect creates the socket wrapper on first use and starts bkReceiver, whose
 * loop reads text and hands it to setTextGet, which moves it onto the UI thread. The UI handlers
 * and the worker loop share the socket field and stopReceive, and Disconnect or a failed read
 * clears them so the loop ends.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlteTro
{
    public partial class LormevexNetCtrl : UserControl
    {
        bool stopReceive;
        LormevexWinSocket lormevexWinsock4159;

        public LormevexNetCtrl()
        {
            InitializeComponent();
        }

        private void ButtonConnect_Click(object sender, EventArgs e)
        {
            if (lormevexWinsock4159 == null)
            {
                lormevexWinsock4159 = new LormevexWinSocket();
            }

            // Only tries to connect when not already connected, so clicking Connect again while
            // connected does nothing.
            if (lormevexWinsock4159.isConnected() == false)
            {
                if (lormevexWinsock4159.connect(TextIP.Text) == false)
                {
                    MessageBox.Show("Can't Establish Connection!");
                }

                // Checks the state again instead of relying on connect's result; the worker starts
                // only if the connection is up.
                if (lormevexWinsock4159.isConnected() == true)
                {
                    stopReceive = false;
                    bkReceiver.RunWorkerAsync();
                }
            }
        }

        private void ButtonSend_Click(object sender, EventArgs e)
        {
            // A local copy, since the receive loop may drop the field between the check and the
            // send.
            LormevexWinSocket socket = lormevexWinsock4159;
            if (socket != null && socket.isConnected() == true)
            {
                // Sent text gets a leading space and a CRLF ending, so "hi" goes out as " hi\r\n".
                socket.sendData(' ' + TextSend.Text + "\r\n");
                TextGet.Text = TextGet.Text + "\nClient: " + TextSend.Text;
                TextSend.Text = "";
            }
            else
            {
                MessageBox.Show("No connection has been established yet!");
            }
        }

        delegate void setTextGetCallback(string v);
        private void setTextGet(string v)
        {
            // When called from the worker thread, the method runs itself again on the control's
            // thread through Invoke, which waits for the append to finish.
            if (TextGet.InvokeRequired)
            {
                setTextGetCallback callback = new setTextGetCallback(setTextGet);
                this.Invoke(callback, new object[] { v });
            }
            else
            {
                TextGet.Focus();
                TextGet.AppendText(v);
            }
        }

        private void bkReceiver_DoWork(object sender, DoWorkEventArgs e)
        {
            do
            {
                string v = "";
                // Disconnect may clear the field between passes; the loop then ends without a
                // message.
                if(lormevexWinsock4159 == null)
                {
                    stopReceive = true;
                    return;
                }

                // A failed read counts as a lost connection, and the socket is shut down and
                // dropped.
                if (lormevexWinsock4159.read(ref v) == false)
                {
                    lormevexWinsock4159.quickShutDown();
                    lormevexWinsock4159 = null;
                    stopReceive = true;
                    MessageBox.Show("Disconnected!");
                    return;
                }

                // Text is shown only when read leaves v non-null.
                if (v != null)
                {
                    setTextGet("\n Server : " + v);
                }

                System.Threading.Thread.Sleep(50);
            } while (stopReceive == false);
        }

        private void ButtonDisconnect_Click(object sender, EventArgs e)
        {
            if(lormevexWinsock4159 != null && lormevexWinsock4159.isConnected() == true)
            {
                // The flag is set before close so the loop stops after its current pass.
                stopReceive = true;
                lormevexWinsock4159.close();
                // The closed socket is dropped, so the next Connect builds a new one.
                lormevexWinsock4159 = null;
            }
        }
    }
}
