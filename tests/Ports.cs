using System.Net;
using System.Net.Sockets;

namespace Stars.Tests
{
    internal static class Ports
    {
        /// <summary>A loopback port that is free now, for a stand-in to listen on.</summary>
        public static int Free()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
