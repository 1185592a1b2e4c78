using System;
using System.Collections.Generic;
using System.Text;
using System.Timers;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using XGWinFormControlLib;

namespace AlteTro
{
    /// <summary>
    /// A sockets class used for connecting to the Lormevex Info 7 Kernel 
    /// </summary>
    public class LormevexWinSocket
    {
        #region variables
        /// <summary>
        /// When set,  the Winsock disconnects as soon as all remaining data 
        /// is sent. 
        /// </summary>
        private bool toShutDown = false;

        /// <summary>
        /// The socket used for the connection. 
        /// </summary>
        private Socket Winsock4159 = new Socket(AddressFamily.InterNetwork,
            SocketType.Stream, ProtocolType.Tcp);

        /// <summary>
        /// The IP address that is being used for the connection, as a string.
        /// Default: 192.168.001.105 
        /// </summary>
        private string hostIP = "192.168.001.105";

        /// <summary>
        /// The port number being used for the connection.
        /// </summary>
        private int portNum = 4159;

        /// <summary>
        /// Event handler variable for OnDataReceived.
        /// </summary>
        private DataRecievedEventHandler onDataReceived;

        /// <summary>
        /// Event handler variable for OnDataSent. 
        /// </summary>
        private EventHandler onDataSend;

        #endregion
        #region events

        /// <summary>
        /// The event that occurs when a DataReceivedEvent is raised. 
        /// </summary>
        [Category("Embedded Event")]
        [DisplayName("OnDataRecieved")]
        [Description("The event that occurs when data is" +
            " recieved from the embedded system")]
        public event DataRecievedEventHandler OnDataRecieved
        {
            add
            {
                DataRecievedEventHandler old_Data_Received;
                do
                {
                    old_Data_Received = onDataReceived;
                }
                // Lock-free add: retry until no other thread replaced the delegate between the
                // read and the swap, so a concurrent subscribe is never lost.
                while (Interlocked.CompareExchange<DataRecievedEventHandler>(
                    ref onDataReceived,
                    (DataRecievedEventHandler)Delegate.Combine(
                    old_Data_Received, value), old_Data_Received) != old_Data_Received);
            }
            remove
            {
                DataRecievedEventHandler old_Data_Received;
                do
                {
                    old_Data_Received = onDataReceived;
                }
                // Same retry loop as add; Delegate.Remove returns null once the last handler is
                // gone, which the null check before raising relies on.
                while (Interlocked.CompareExchange<DataRecievedEventHandler>(
                    ref onDataReceived,
                    (DataRecievedEventHandler)Delegate.Remove(
                        old_Data_Received, value), old_Data_Received) != old_Data_Received);
            }
        }

        /// <summary>
        /// The event that occurs when the data is sent by the winsock. 
        /// </summary>
        [Category("Embedded Event")]
        [DisplayName("OnDataSend")]
        [Description("The event that occurs when data is" +
            " send from the host to the embedded system")]
        public event EventHandler OnDataSend
        {
            add
            {
                EventHandler old_Data_Send;
                do
                {
                    old_Data_Send = onDataSend;
                }
                // Compare-and-swap retry, as for OnDataRecieved, so concurrent add and remove
                // calls cannot overwrite each other.
                while (Interlocked.CompareExchange<EventHandler>(
                    ref onDataSend,
                    (EventHandler)Delegate.Combine(
                    old_Data_Send, value), old_Data_Send) != old_Data_Send);
            }
            remove
            {
                EventHandler old_Data_Send;
                do
                {
                    old_Data_Send = onDataSend;
                }
                while (Interlocked.CompareExchange<EventHandler>(
                    ref onDataSend,
                    (EventHandler)Delegate.Remove(
                        old_Data_Send, value), old_Data_Send) != old_Data_Send);
            }
        }
        #endregion
        #region events arguements

        /// <summary>
        /// class for returning the data from the DataReceived event.
        /// </summary>
        public class DataRecievedEventArgs : EventArgs
        {
            public readonly byte[] data;

            public DataRecievedEventArgs(byte[] data)
            {
                this.data = data;
            }
        }

        /// <summary>
        /// Class for returning the data from the DataSent event. 
        /// </summary>
        public class DataSendEventArgs : EventArgs
        {
            public readonly byte[] data;

            public DataSendEventArgs(byte[] data)
            {
                this.data = data;
            }
        }
        #endregion
        #region socket methods

        /// <summary>
        /// Sets the socket so it doesn't linger on close, and can reuse addresses.
        /// </summary>
        public LormevexWinSocket()
        {
            Winsock4159.SetSocketOption(
                SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);
            Winsock4159.SetSocketOption(
                SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        }

        /// <summary>
        /// Checks to see if a connection is open. 
        /// </summary>
        /// 
        /// <returns>Returns false if no connection is open, true if it is.</returns>
        public bool isConnected()
        {
            return Winsock4159.Connected;
        }

        /// <summary>
        /// Connects to the Lormevex Info 7 Kernel running on the embedded system. 
        /// </summary>
        /// 
        /// <param name="ip">
        /// IP address of the embedded system, in the format 192.168.001.105.
        /// </param>
        /// 
        /// <returns>Returns false if ip is incorrectly formatted or if a socket is already open.
        /// Returns false if a socket exception is thrown.
        /// Returns true otherwise. </returns>
        public bool connect(string ip)
        {
            if (ip.IndexOf('.') != 3 || ip.Substring(4).IndexOf('.') != 3 ||
                        ip.Substring(8).IndexOf('.') != 3 || ip.Length != 15)
                {
                    return false;
                }
            // A connected socket is never reconnected; the caller must shut down first.
            if (this.Winsock4159.Connected)
            {
                return false;
            }
            try
            {
                 hostIP = ip;

                 // Connect blocks until the kernel on portNum (4159) accepts or a SocketException
                 // is raised. Each octet is read as decimal, so a leading zero does not make it
                 // octal.
                 Winsock4159.Connect(new IPAddress(Array.ConvertAll(hostIP.Split('.'), byte.Parse)), portNum);
            }
            catch (SocketException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gracelessly shutsdown and closes the socket.
        /// </summary>
        public void quickShutDown()
        {
            // Connected is false after Close, so calling this twice, or after close() has
            // finished, does nothing.
            if (this.Winsock4159 != null && this.Winsock4159.Connected)
            {
                this.Winsock4159.Shutdown(SocketShutdown.Both);
                this.Winsock4159.Close();
            }
        }

        /// <summary>
        /// Sends a quit message to the embedded system, and waits for it to shutdown.
        /// </summary>
        public void close()
        {
            // The flag must be set before the send starts, because Send_Completed may run on
            // another thread as soon as SendAsync is called.
            this.toShutDown = true;
            // The message sent is " QUIT\r\n", with a leading space and a CRLF terminator.
            this.sendData(' ' + "QUIT\r\n");
        }

        /// <summary>
        /// Callback method to be called when SendAsync is completed.
        /// If the socket was set to shutdown, then it will shutdown
        /// the socket. Otherwise it will raise the OnDataSend event.
        /// </summary>
        /// 
        /// <param name="sender">Object doing the calling.</param>
        /// <param name="e">SocketAsyncEventArgs, contains the data set by Send, and some
        ///  indication of whether it succeeds.</param>
        private void Send_Completed(object sender, SocketAsyncEventArgs e)
        {
            // Once toShutDown is set, every completing send closes the socket, not only the QUIT
            // send.
            if ( this.toShutDown)
            {
                this.Winsock4159.Shutdown(SocketShutdown.Both);
                this.Winsock4159.Close();
            }
            if (onDataSend != null)
            {
                // Handlers get a DataSendEventArgs holding the buffer that was sent, even though
                // the delegate type is plain EventHandler.
                this.onDataSend(this, new DataSendEventArgs(e.Buffer));
            }
        }

        /// <summary>
        /// Sends data to the embedded system. 
        /// </summary>
        /// <param name="data">The string of data to be sent to the embedded system.</param>
        /// 
        /// <returns>Always returns true once the send has been started.</returns>
        public bool sendData(string data)
        {
            // ASCII encoding turns any character outside 0-127 into '?'.
            byte[] sendBuffer = System.Text.Encoding.ASCII.GetBytes(data);

            // A new SocketAsyncEventArgs is used for each call, so overlapping sends never share a
            // buffer.
            SocketAsyncEventArgs sendArgs = new SocketAsyncEventArgs();
            sendArgs.SetBuffer(sendBuffer, 0, sendBuffer.Length);
            sendArgs.Completed +=
                new EventHandler<SocketAsyncEventArgs>(Send_Completed);
            // When SendAsync returns false, the send finished synchronously and Completed is not
            // raised, so Send_Completed (and any shutdown) is called here instead.
            if (Winsock4159.SendAsync(sendArgs) == false)
            {
                Send_Completed(Winsock4159, sendArgs);
            }
            return true;
        }

        /// <summary>
        /// Returns number of bytes remaining to be read.
        /// Useful for implementing continuous reading. 
        /// </summary>
        public int Available()
        {
            return Winsock4159.Available;
        }

        /// <summary>
        /// Reads in data from the buffer and returns it. 
        /// </summary>
        /// 
        /// <param name="data">set by the method to the string
        /// that was in the buffer. If there was no data in the buffer, then null
        /// is returned. </param>
        /// 
        /// <returns>Returns false when the server has closed the connection or there is a socket
        /// exception, true otherwise. </returns>
        public bool read(ref string data)
        {
            // The buffer is sized to what is already queued. When nothing is queued, Receive gets
            // a zero-length buffer and returns 0, which gives data = null.
            byte[] recvBytes = new byte[Winsock4159.Available];

            // A socket that is readable with nothing queued has been closed by the server.
            if (Winsock4159.Poll(0, SelectMode.SelectRead) && Winsock4159.Available == 0)
            {
                data = null;
                return false;
            }

            int bytesRecieved;
            try
            {
                // Receive can block until data arrives, but it returns no more than the recvBytes
                // length, so it never waits for more than Available reported.
                bytesRecieved = Winsock4159.Receive(recvBytes);
            }
            catch (SocketException)
            {
                data = null;
                return false;
            }

            if (bytesRecieved > 0)
            {
                if (onDataReceived != null)
                {
                    this.onDataReceived(this, new DataRecievedEventArgs(recvBytes));
                }
                // The whole buffer is decoded; bytesRecieved equals its length here because
                // Receive was asked for exactly the queued bytes.
                data = Encoding.ASCII.GetString(recvBytes);
                return true;
            }
            // A read with no data is still a success; only a closed connection or a SocketException
            // returns false.
            data = null;
            return true;
        }
        #endregion
    }
}
