// Stand-in for ZetaIpc: finds a TCP port on 127.0.0.1 that nothing listens on.
namespace ZetaIpc.Runtime.Helper
{
    using System.Net;
    using System.Net.Sockets;

    public static partial class FreePortHelper
    {
        public static int GetFreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                return ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
