using System.Net.Sockets;
using System.Text;

namespace Caldaria.Utilities.VWinMsgLibrary
{
    /// <summary>
    /// The state of one asynchronous receive: the socket, its buffer, how many bytes of it have been received and the text read so far.
    /// </summary>
    public class StateObject
    {
        public Socket workSocket = null;
        public const int BufferSize = 1024;
        public byte[] buffer = new byte[BufferSize];
        public int received = 0;
        public StringBuilder sb = new StringBuilder();
    }
}
