// Stand-in for Xamarin.Essentials Connectivity: the stand-in phone is on Wi-Fi with internet access until another stand-in or a host program changes that with ChangeState, which raises ConnectivityChanged.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess { get; private set; } = NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles { get; private set; } = new[] { ConnectionProfile.WiFi };

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;

        public static void ChangeState(NetworkAccess networkAccess, IEnumerable<ConnectionProfile> connectionProfiles)
        {
            NetworkAccess = networkAccess;
            ConnectionProfiles = connectionProfiles.ToArray();
            ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(networkAccess));
        }
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess networkAccess)
        {
            NetworkAccess = networkAccess;
        }

        public NetworkAccess NetworkAccess { get; }
    }

    public enum NetworkAccess
    {
        None,
        Local,
        Internet
    }

    public enum ConnectionProfile
    {
        WiFi
    }
}
