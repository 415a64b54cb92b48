// Stands in for Plugin.Connectivity's CrossConnectivity: the network state of this machine and a real TCP reachability probe.
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static ConnectivityImplementation Current { get; } = new ConnectivityImplementation();
    }

    public class ConnectivityImplementation
    {
        /// <summary>
        /// True while this machine has a network interface up.
        /// </summary>
        public bool IsConnected => NetworkInterface.GetIsNetworkAvailable();

        /// <summary>
        /// Opens a TCP connection within the timeout. The connection goes to PRIVARO_REACHABILITY_HOST
        /// ("host" or "host:port", default 127.0.0.1) instead of the host asked for, on the port
        /// asked for unless the setting names one.
        /// </summary>
        public async Task<bool> IsRemoteReachable(string host, int port = 80, int msTimeout = 5000)
        {
            var target = Environment.GetEnvironmentVariable("PRIVARO_REACHABILITY_HOST");
            if (string.IsNullOrWhiteSpace(target))
                target = "127.0.0.1";
            var colon = target.LastIndexOf(':');
            if (colon > 0)
            {
                port = int.Parse(target.Substring(colon + 1));
                target = target.Substring(0, colon);
            }
            using (var client = new TcpClient())
            {
                try
                {
                    var connect = client.ConnectAsync(target, port);
                    if (await Task.WhenAny(connect, Task.Delay(msTimeout)).ConfigureAwait(false) != connect)
                        return false;
                    await connect.ConfigureAwait(false);
                    return client.Connected;
                }
                catch (SocketException)
                {
                    return false;
                }
            }
        }
    }
}
