// Stand-in for Xamarin.Essentials Connectivity: the stand-in phone is on Wi-Fi with internet access and stays so, so ConnectivityChanged is not raised.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;

        public static IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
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
