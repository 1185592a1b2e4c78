/*
 * Exercises the network control and its socket against a TcpListener on the loopback address,
 * which plays the kernel's part on port 4159. Each test starts accepting before it makes the
 * client connect. It then checks the bytes on the raw stream in one direction and, in the other,
 * what the client shows or reads. Waits that depend on the client noticing data go through
 * PumpUntil, which keeps Windows messages flowing while it polls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using AlteTro;
using Xunit;

namespace ControlLibrary.Tests
{
    public class AlteTroTests
    {
        // Pumps the form's messages until the condition holds or the time passes.
        static bool PumpUntil(Func<bool> done, int milliseconds = 5000)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < milliseconds)
            {
                // The condition is tested before pumping, so a condition that is already true
                // returns at once; on timeout the method returns false for the caller to assert
                // on.
                if (done()) return true;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>
        /// Reads one byte at a time so that nothing past the CRLF is consumed. If the stream ends
        /// first, it returns the partial text. With ReadTimeout set, a silent peer makes ReadByte
        /// throw instead of hanging.
        /// </summary>
        static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                line.Append((char)b);
                if (line.ToString().EndsWith("\r\n")) break;
            }
            return line.ToString();
        }

        [Fact]
        public void ControlConnectsSendsShowsRepliesDisconnectsAndConnectsAgain()
        {
            TcpListener peer = new TcpListener(IPAddress.Loopback, 4159);
            peer.Start();
            using (Form form = new Form())
            {
                LormevexNetCtrl ctrl = new LormevexNetCtrl();
                form.Controls.Add(ctrl);
                form.Show();
                Func<string, Control> find = name => ctrl.Controls.Find(name, true)[0];
                try
                {
                    find("TextIP").Text = "127.000.000.001";
                    Task<TcpClient> accept = peer.AcceptTcpClientAsync();
                    ((Button)find("ButtonConnect")).PerformClick();
                    Assert.True(accept.Wait(5000));
                    using (TcpClient kernel = accept.Result)
                    {
                        NetworkStream stream = kernel.GetStream();
                        stream.ReadTimeout = 5000;

                        find("TextSend").Text = "hello";
                        ((Button)find("ButtonSend")).PerformClick();
                        // The sent text arrives with a leading space and a trailing CRLF.
                        Assert.Equal(" hello\r\n", ReadLine(stream));

                        // The reply has no line end, yet the control still shows it, prefixed with
                        // "Server : ".
                        byte[] reply = Encoding.ASCII.GetBytes("ready");
                        stream.Write(reply, 0, reply.Length);
                        Assert.True(PumpUntil(() => find("TextGet").Text.Contains("Server : ready")));

                        ((Button)find("ButtonDisconnect")).PerformClick();
                        // Disconnect sends QUIT in the same framing before the server side is
                        // disposed.
                        Assert.Equal(" QUIT\r\n", ReadLine(stream));
                    }
                    // The receive loop ends within one 50 ms pass.
                    PumpUntil(() => false, 500);
                    // A second connect after a disconnect must reach the listener again.
                    accept = peer.AcceptTcpClientAsync();
                    ((Button)find("ButtonConnect")).PerformClick();
                    Assert.True(accept.Wait(5000));
                    accept.Result.Close();
                    ((Button)find("ButtonDisconnect")).PerformClick();
                }
                finally
                {
                    // Stopping the listener frees port 4159 for the other test; the assembly turns
                    // off parallel runs, so the two tests never hold the port at once.
                    peer.Stop();
                }
            }
        }
        [Fact]
        public void SocketRefusesMalformedAddressesHandsOnReceivedBytesAndSeesTheServerClose()
        {
            LormevexWinSocket socket = new LormevexWinSocket();
            // connect returns false for the unpadded form, for a group of four digits, for groups
            // of the wrong widths and for non-digits; the form with four three-digit groups
            // succeeds below.
            Assert.False(socket.connect("127.0.0.1"));
            Assert.False(socket.connect("127.000.000.0011"));
            Assert.False(socket.connect("1270.000.00.001"));
            Assert.False(socket.connect("127.000.000.abc"));

            // A leading zero is decimal: 010 is host 10, not 8.
            TcpListener peer = new TcpListener(IPAddress.Parse("127.0.0.10"), 4159);
            peer.Start();
            try
            {
                Task<TcpClient> accept = peer.AcceptTcpClientAsync();
                Assert.True(socket.connect("127.000.000.010"));
                Assert.True(accept.Wait(5000));
                string data = null;
                using (TcpClient kernel = accept.Result)
                {
                    byte[] received = null;
                    // The event hands on the raw bytes alongside the text that read returns.
                    socket.OnDataRecieved += (sender, args) => received = args.data;
                    kernel.GetStream().Write(new byte[] { 65, 66, 67 }, 0, 3);
                    // read reports true and fills data once bytes have arrived, so 65, 66, 67 come
                    // out as "ABC".
                    Assert.True(PumpUntil(() => socket.read(ref data) && data != null));
                    Assert.Equal("ABC", data);
                    Assert.Equal(new byte[] { 65, 66, 67 }, received);
                }
                // Disposing the server's client closes the connection, after which read returns
                // false.
                Assert.True(PumpUntil(() => socket.read(ref data) == false));
                socket.quickShutDown();
            }
            finally
            {
                peer.Stop();
            }
        }
    }
}
