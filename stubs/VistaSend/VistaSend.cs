// Stand-in for the Vista server, which sends messages to VWinMsg.
// Frames a message (a 12-byte header: 2-byte signature, 4-byte little-endian length of header and data,
// 2-byte little-endian data offset, 2-byte header version, 2-byte op code; then the data; then a NUL byte)
// and sends it over TCP, or UDP with -u, to a host and port. Over TCP it returns once VWinMsg has closed the connection.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VistaSend
{
    public static class Program
    {
        public const string Signature = "VS";
        public const short HeaderVersion = 1;

        static int Main(string[] args)
        {
            int a = args.Length > 0 && args[0] == "-u" ? 1 : 0;
            if (args.Length != a + 4)
            {
                Console.Error.WriteLine("usage: VistaSend [-u] host port opcode data");
                return 1;
            }
            Send(args[a], int.Parse(args[a + 1]), a == 1, Frame(args[a + 2], args[a + 3]));
            return 0;
        }

        public static byte[] Frame(string opCode, string data)
        {
            MemoryStream frame = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(frame, Encoding.ASCII);
            writer.Write(Encoding.ASCII.GetBytes(Signature));
            writer.Write(12 + data.Length);
            writer.Write((short)12);
            writer.Write(HeaderVersion);
            writer.Write(Encoding.ASCII.GetBytes(opCode));
            writer.Write(Encoding.ASCII.GetBytes(data + "\0"));
            return frame.ToArray();
        }

        public static void Send(string host, int port, bool udp, byte[] message)
        {
            if (udp)
            {
                using (UdpClient client = new UdpClient())
                {
                    client.Send(message, message.Length, host, port);
                    // No answer comes over UDP. Stay a moment: VWinMsg lists the running processes for LA, and under Mono
                    // a process that ends while it does so makes that fail.
                    Thread.Sleep(1000);
                }
            }
            else
            {
                using (TcpClient client = new TcpClient(host, port))
                {
                    client.GetStream().Write(message, 0, message.Length);
                    // VWinMsg closes the connection once it has acted on the message (for BM, once the box is closed)
                    client.Client.Shutdown(SocketShutdown.Send);
                    client.GetStream().Read(new byte[1], 0, 1);
                }
            }
        }
    }
}
