// Stand-in for the embedded Info 7 Kernel, a device that is not here. It is not the kernel: it
// listens on 127.0.0.1 port 4159 only, prints each line it receives, sends that line back, closes
// the connection on QUIT and then waits for the next connection.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace KernelStub
{
    class Program
    {
        static void Main()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 4159);
            listener.Start();
            Console.WriteLine("Kernel stand-in listening on 127.0.0.1:4159");
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (NetworkStream stream = client.GetStream())
                using (StreamReader reader = new StreamReader(stream, Encoding.ASCII))
                {
                    Console.WriteLine("Connected: " + client.Client.RemoteEndPoint);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Console.WriteLine("Received: " + line);
                        byte[] reply = Encoding.ASCII.GetBytes(line + "\r\n");
                        stream.Write(reply, 0, reply.Length);
                        if (line.Trim() == "QUIT")
                        {
                            break;
                        }
                    }
                    Console.WriteLine("Connection closed");
                }
            }
        }
    }
}
