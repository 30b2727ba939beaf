using System.Net;
using System.Net.Sockets;

namespace Vista.Tests
{
	public static class Loopback
	{
		/// <summary>A loopback port that nothing listens on now, for a service or program a test starts.</summary>
		public static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}
	}
}
