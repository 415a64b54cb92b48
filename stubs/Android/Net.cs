// Stands in for Android.Net and Android.Net.Wifi: the network and Wi-Fi managers of the stand-in phone (see StandInDevice).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Net.Wifi;
using Android.OS;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, IParcelable
    {
        readonly string _uri;

        internal Uri(string uri)
        {
            _uri = uri;
        }

        public override string ToString()
        {
            return _uri;
        }
    }

    public enum TransportType
    {
        Wifi = 1
    }

    public enum NetCapability
    {
        Internet = 12
    }

    public enum ConnectivityType
    {
        Wifi = 1
    }

    public class Network : Java.Lang.Object
    {
        internal Network(string ssid)
        {
            Ssid = ssid;
        }

        internal string Ssid { get; }
    }

    public class NetworkCapabilities : Java.Lang.Object
    {
        readonly TransportType _transport;

        internal NetworkCapabilities(TransportType transport)
        {
            _transport = transport;
        }

        public bool HasTransport(TransportType transportType)
        {
            return transportType == _transport;
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        internal NetworkInfo(bool isConnected, ConnectivityType type)
        {
            IsConnected = isConnected;
            Type = type;
        }

        public bool IsConnected { get; }

        public ConnectivityType Type { get; }
    }

    public abstract class NetworkSpecifier : Java.Lang.Object
    {
    }

    public class NetworkRequest : Java.Lang.Object
    {
        NetworkRequest(NetworkSpecifier specifier)
        {
            NetworkSpecifier = specifier;
        }

        public NetworkSpecifier NetworkSpecifier { get; }

        public sealed class Builder : Java.Lang.Object
        {
            NetworkSpecifier _specifier;

            public Builder AddTransportType(TransportType transportType)
            {
                return this;
            }

            public Builder RemoveCapability(NetCapability capability)
            {
                return this;
            }

            public Builder SetNetworkSpecifier(NetworkSpecifier networkSpecifier)
            {
                _specifier = networkSpecifier;
                return this;
            }

            public NetworkRequest Build()
            {
                return new NetworkRequest(_specifier);
            }
        }
    }

    /// <summary>
    /// The stand-in phone's only network is Wi-Fi, active while it is on a network.
    /// </summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        readonly HashSet<NetworkCallback> _callbacks = new HashSet<NetworkCallback>();

        public Network ActiveNetwork => StandInDevice.ConnectedSsid == null ? null : new Network(StandInDevice.ConnectedSsid);

        public NetworkInfo ActiveNetworkInfo => StandInDevice.ConnectedSsid == null ? null : new NetworkInfo(true, ConnectivityType.Wifi);

        public NetworkCapabilities GetNetworkCapabilities(Network network)
        {
            return network == null ? null : new NetworkCapabilities(TransportType.Wifi);
        }

        /// <summary>
        /// Joins the Wi-Fi network the request names when it is in range and the passphrase
        /// matches; otherwise reports it unavailable once the timeout has passed.
        /// </summary>
        public void RequestNetwork(NetworkRequest request, NetworkCallback networkCallback, int timeoutMs)
        {
            lock (_callbacks)
            {
                _callbacks.Add(networkCallback);
            }
            var specifier = request.NetworkSpecifier as WifiNetworkSpecifier;
            if (StandInDevice.TryJoin(specifier?.Ssid, specifier?.Passphrase))
            {
                Deliver(networkCallback, 0, () => networkCallback.OnAvailable(ActiveNetwork));
            }
            else
            {
                Deliver(networkCallback, timeoutMs, networkCallback.OnUnavailable);
            }
        }

        public void UnregisterNetworkCallback(NetworkCallback networkCallback)
        {
            lock (_callbacks)
            {
                _callbacks.Remove(networkCallback);
            }
        }

        void Deliver(NetworkCallback networkCallback, int delayMs, Action call)
        {
            Action callIfRegistered = () =>
            {
                bool registered;
                lock (_callbacks)
                {
                    registered = _callbacks.Contains(networkCallback);
                }
                if (registered)
                {
                    call();
                }
            };
            if (Looper.MainLooper != null)
            {
                new Handler(Looper.MainLooper).PostDelayed(callIfRegistered, delayMs);
            }
            else
            {
                Task.Delay(delayMs).ContinueWith(_ => callIfRegistered());
            }
        }

        public class NetworkCallback : Java.Lang.Object
        {
            public virtual void OnAvailable(Network network)
            {
            }

            public virtual void OnUnavailable()
            {
            }
        }
    }
}

namespace Android.Net.Wifi
{
    public enum SupplicantState
    {
        Disconnected,
        Completed
    }

    public enum WifiStatus
    {
        Disabled = 1,
        Enabled = 2
    }

    public enum KeyManagementType
    {
        None = 0,
        WpaPsk = 1
    }

    public class WifiInfo : Java.Lang.Object
    {
        internal WifiInfo(string ssid, int rssi)
        {
            // Android gives the name in quotes, or a placeholder when it is not on a network.
            SSID = ssid == null ? "<unknown ssid>" : "\"" + ssid + "\"";
            Rssi = ssid == null ? -127 : rssi;
            SupplicantState = ssid == null ? SupplicantState.Disconnected : SupplicantState.Completed;
        }

        public string SSID { get; }

        public int Rssi { get; }

        public SupplicantState SupplicantState { get; }
    }

    public class WifiConfiguration : Java.Lang.Object
    {
        public string Ssid { get; set; }

        public string PreSharedKey { get; set; }

        public Java.Util.BitSet AllowedKeyManagement { get; } = new Java.Util.BitSet();

        public int NetworkId { get; internal set; } = -1;

        public WifiStatus StatusField { get; internal set; } = WifiStatus.Enabled;
    }

    public class WifiNetworkSpecifier : Android.Net.NetworkSpecifier
    {
        internal string Ssid { get; private set; }

        internal string Passphrase { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly WifiNetworkSpecifier _specifier = new WifiNetworkSpecifier();

            public Builder SetSsid(string ssid)
            {
                _specifier.Ssid = ssid;
                return this;
            }

            public Builder SetWpa2Passphrase(string passphrase)
            {
                _specifier.Passphrase = passphrase;
                return this;
            }

            public WifiNetworkSpecifier Build()
            {
                return _specifier;
            }
        }
    }

    /// <summary>
    /// Wi-Fi of the stand-in phone: its state is StandInDevice's; the configured networks (before
    /// Android 10) are kept here.
    /// </summary>
    public class WifiManager : Java.Lang.Object
    {
        readonly List<WifiConfiguration> _configured = new List<WifiConfiguration>();

        public WifiInfo ConnectionInfo => new WifiInfo(StandInDevice.ConnectedSsid, StandInDevice.Rssi);

        public IList<WifiConfiguration> ConfiguredNetworks => _configured.ToArray();

        public bool IsWifiEnabled => StandInDevice.WifiEnabled;

        /// <summary>Apps may switch Wi-Fi only before Android 10.</summary>
        public bool SetWifiEnabled(bool enabled)
        {
            if (StandInDevice.SdkInt >= 29)
            {
                return false;
            }
            StandInDevice.WifiEnabled = enabled;
            return true;
        }

        public int AddNetwork(WifiConfiguration config)
        {
            config.NetworkId = _configured.Count;
            _configured.Add(config);
            return config.NetworkId;
        }

        public bool DisableNetwork(int netId)
        {
            var config = Find(netId);
            if (config != null)
            {
                config.StatusField = WifiStatus.Disabled;
            }
            return config != null;
        }

        /// <summary>
        /// Enables the network; with attemptConnect the phone joins it when it is in range and the
        /// key matches.
        /// </summary>
        public bool EnableNetwork(int netId, bool attemptConnect)
        {
            var config = Find(netId);
            if (config == null)
            {
                return false;
            }
            config.StatusField = WifiStatus.Enabled;
            if (attemptConnect)
            {
                StandInDevice.TryJoin(config.Ssid?.Trim('"'), config.PreSharedKey?.Trim('"'));
            }
            return true;
        }

        public bool Reconnect()
        {
            return StandInDevice.WifiEnabled;
        }

        WifiConfiguration Find(int netId)
        {
            return netId >= 0 && netId < _configured.Count ? _configured[netId] : null;
        }
    }
}
