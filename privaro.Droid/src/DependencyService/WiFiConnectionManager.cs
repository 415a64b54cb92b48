/*
 * Android WiFi helper that reports network changes and connects to a given SSID with a password.
 * It registers itself as a receiver for WiFi state broadcasts, and when no connection request is
 * pending each broadcast raises ConnectivityChanged with the current SSID. Before SDK 29 a request
 * adds and enables a WifiConfiguration and starts a timeout timer, while from SDK 29 it issues a
 * NetworkRequest. While a request is pending, a completed connection to the requested SSID
 * switches the timer to a 10-second stabilization wait. When the timer expires, success is decided
 * by comparing the current SSID with the requested one.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using Android.OS;
using privaro.Droid.DependencyService;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Utility;
using System;
using System.Linq;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using AppContext = Android.App.Application;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.WiFiConnectionManager))]

namespace privaro.Droid.DependencyService
{
    public class WiFiConnectionManager : BroadcastReceiver, IWiFiConnectionManager
    {
        /// <summary>
        /// Static because the static DisableOtherNetworks also uses it.
        /// </summary>
        private static WifiManager _wifiManager;
        private ConnectivityManager _connectivityManager;
        private Context _context;
        private string _SSID;
        private bool _registeredForReceivers;
        /// <summary>
        /// RSSI in dBm reported when not connected to WiFi.
        /// </summary>
        private const int _notConnectedSignalStrength = -100;
        /// <summary>
        /// Milliseconds (10 seconds) to wait after the requested SSID first appears.
        /// </summary>
        private const double _ssidStabilizationDelay = 10000;
        /// <summary>
        /// One timer serves two purposes: the connection timeout on older SDKs and the
        /// stabilization wait. Its Elapsed handler is attached only while the receivers are
        /// registered.
        /// </summary>
        private Timer _connectionResponseTimer;
        /// <summary>
        /// Callback for the pending request, which a later request overwrites.
        /// </summary>
        private ConnectionStatusCallback _connectionStatusCallback;
        /// <summary>
        /// Prevents later broadcasts for the same SSID from restarting the stabilization wait.
        /// </summary>
        private bool _isSSIDStabilizationStarted;
        /// <summary>
        /// While true, broadcasts go to connection handling instead of ConnectivityChanged.
        /// </summary>
        private bool _isConnectionRequested;

        public event ConnectivityChangedEventHandler ConnectivityChanged;

        public WiFiConnectionManager()
        {
            InitializeWiFiConnectionManager();
        }

        private void InitializeWiFiConnectionManager()
        {
            // Any failure is logged and leaves the fields unset.
            try
            {
                _context = AppContext.Context;
                _wifiManager = (WifiManager)_context.GetSystemService(Context.WifiService);
                _connectivityManager = (ConnectivityManager)_context.GetSystemService(Context.ConnectivityService);
                _connectionResponseTimer = new Timer();
            }
            catch (Exception e)
            {
                LogUtils.Log("InitializeWiFiConnectionManager Exception occured: " + e?.ToString());
            }
        }

        public void RegisterConnectionReceiver()
        {
            // The flag makes repeated calls harmless. The same receiver is registered under both
            // WiFi actions.
            if (!_registeredForReceivers)
            {
                _context.RegisterReceiver(this, new IntentFilter("android.net.wifi.WIFI_STATE_CHANGED"));
                _context.RegisterReceiver(this, new IntentFilter("android.net.wifi.STATE_CHANGE"));
                _connectionResponseTimer.Elapsed += OnConnectionRequestTimeout;
                _registeredForReceivers = true;
            }
        }

        public void UnRegisterConnectionReceiver()
        {
            if (_registeredForReceivers)
            {
                // A single UnregisterReceiver call removes both registrations of this receiver.
                _context.UnregisterReceiver(this);
                _connectionResponseTimer.Elapsed -= OnConnectionRequestTimeout;
                _registeredForReceivers = false;
            }
        }

        public override void OnReceive(Context context, Intent intent)
        {
            if (intent != null && intent.Action is "android.net.wifi.STATE_CHANGE" or "android.net.wifi.WIFI_STATE_CHANGED")
            {
                var availableSSID = GetCurrentWiFiSSID();
                LogUtils.Log("WiFiConnectionManager::OnReceive State Changed New SSID:" + availableSSID);

                if (_isConnectionRequested)
                {
                    // A Completed supplicant state means association and authentication have
                    // finished. Intermediate states are ignored during a request.
                    if (_wifiManager.ConnectionInfo?.SupplicantState == SupplicantState.Completed)
                    {
                        HandleNetworkChangeOnConnectionRequest(availableSSID);
                    }
                }
                else
                {
                    // Outside a request, every broadcast is forwarded, even when the SSID has not
                    // changed.
                    ConnectivityChanged?.Invoke(this, new ConnectionChangeEventArgs(availableSSID));
                }
            }
        }

        public void ConnectToWiFiNetwork(string ssid, string password, ConnectionStatusCallback connectionStatusCallback, double timeout = 40000)
        {
            try
            {
                // The formatted SSID is the one that gets checked, stored and compared later.
                ssid = AppUtils.GetFormattedSSID(ssid);

                // An empty SSID or password fails at once without changing any state.
                if (string.IsNullOrEmpty(ssid) || string.IsNullOrEmpty(password))
                {
                    connectionStatusCallback?.Invoke(false);
                    return;
                }

                // When the device is already on the requested network, success is reported at once
                // and no request is started.
                if (IsCurrentlyConnectedTo(ssid))
                {
                    connectionStatusCallback?.Invoke(true);
                    return;
                }

                // The state is set before connecting, so broadcasts that arrive during the
                // connection see the request.
                _SSID = ssid;
                _connectionStatusCallback = connectionStatusCallback;
                // Reset so that this request can enter stabilization even if an earlier one did.
                _isSSIDStabilizationStarted = false;
                _isConnectionRequested = true;

                if ((int)Build.VERSION.SdkInt >= 29)
                {
                    // The timeout is passed in milliseconds, so the default 40000 gives the
                    // network request 40 seconds.
                    ConnectToNetworkAndroidQAndAbove(ssid, password, (int)timeout);
                }
                else
                {
                    // Older SDKs rely on the timer, and OnConnectionRequestTimeout decides success
                    // when it fires. Reaching the network early reports only after stabilization,
                    // or at the full timeout.
                    _connectionResponseTimer.Interval = timeout;
                    _connectionResponseTimer.Start();
                    ConnectToNetworkBeforeAndroidQ(ssid, password);
                }
            }
            catch (Exception e)
            {
                LogUtils.Log("ConnectToWiFiNetwork Exception:" + e.Message);
                // Clears the pending request so broadcasts go back to ConnectivityChanged.
                CancelConnectionRequest();
                connectionStatusCallback?.Invoke(false);
            }
        }

        /// <summary>
        /// Runs both when the timeout expires and when stabilization ends. Success means the
        /// current SSID matches the requested one. For example, after the 10-second wait on the
        /// right network it reports true.
        /// </summary>
        private void OnConnectionRequestTimeout(object sender, ElapsedEventArgs e)
        {
            // The timer restarts by default after each tick, so it is disabled here before
            // reporting, which keeps the callback from firing again.
            CancelConnectionRequest();
            var isSSIDMatching = AppUtils.IsSSIDMatching(_SSID, GetCurrentWiFiSSID());
            
            LogUtils.Log($"WiFiConnectionManager::OnConnectionRequestTimeout connection status:{isSSIDMatching}");
            _connectionStatusCallback?.Invoke(isSSIDMatching);
        }

        /// <summary>
        /// Called when the SDK 29 network request becomes unavailable, and reports failure.
        /// </summary>
        private void OnUserCancelledConnection()
        {
            CancelConnectionRequest();
            LogUtils.Log("WiFiConnectionManager::OnUserCancelledConnection");
            _connectionStatusCallback?.Invoke(false);
        }

        private void HandleNetworkChangeOnConnectionRequest(string ssidreceived)
        {
            var formattedSSIDReceived = AppUtils.GetFormattedSSID(ssidreceived);

            LogUtils.Log("WiFiConnectionManager::HandleNetworkChangeOnConnectionRequest: Network change reported. Requested ssid:"
                     + AppUtils.GetFormattedSSID(_SSID) + " Available:" + formattedSSIDReceived);

            if (AppUtils.IsSSIDMatching(_SSID, formattedSSIDReceived) && !_isSSIDStabilizationStarted)
            {
                // We need to wait for the SSID to stabilize. With Android 11, we see two BRASATECDs reported in the state changes.
                // One is "<unknown ssid>" and the other is the actual ssid.

                _isSSIDStabilizationStarted = true;
                // Restarting with the new interval replaces whatever timeout remained. For
                // example, with a 40-second timeout and a match at 5 seconds, the result arrives
                // at about 15 seconds.
                _connectionResponseTimer.Stop();
                _connectionResponseTimer.Interval = _ssidStabilizationDelay;
                _connectionResponseTimer.Start();
                LogUtils.Log("WiFiConnectionManager::Network change reported matching ssid. Entering SSID stabilization period.");
            }
        }

        private void CancelConnectionRequest()
        {
            // Does nothing when no request is pending. Setting Enabled to false stops the timer.
            if(_isConnectionRequested)
            {
                _isConnectionRequested = false;
                _connectionResponseTimer.Enabled = false; 
            }
        }

        private static void DisableOtherNetworks(string toBeConnectedSSID)
        {
            // This method is for devices with Android versions prior to Android Q.

            if (((int)Build.VERSION.SdkInt) < 29)
            {
                foreach (var wi in _wifiManager.ConfiguredNetworks.ToList())
                {
                    // Configured SSIDs are stored quote-enclosed, so a substring test is used. Any
                    // configured SSID that contains the target stays enabled.
                    if (wi.Ssid != null && (!wi.Ssid.Contains(toBeConnectedSSID)))
                    {
                        LogUtils.Log("Disabled Wifi " + wi.Ssid);
                        // We need only to disable the network when called (No need to forget or remove SSID).
                        _wifiManager.DisableNetwork(wi.NetworkId);
                    }
                }
            }
        }

        public int GetConnectedWiFiSignalStrength()
        {
            int sigStrength = _notConnectedSignalStrength;
            if (IsConnectedToWiFi())
            {
                // The RSSI is in dBm and falls back to -100 if the manager is missing.
                sigStrength = _wifiManager?.ConnectionInfo.Rssi ?? _notConnectedSignalStrength;
            }
            return sigStrength;
        }

        public bool IsConnectedToWiFi()
        {
            var state = false;
            // getNetworkInfo() deprecated in API level 23. Replaced with getActiveNetwork() and getNetworkCapabilities().
            if ((int)Build.VERSION.SdkInt >= 23)
            {
                var network = _connectivityManager?.ActiveNetwork;
                if (network != null)
                {
                    var capabilities = _connectivityManager?.GetNetworkCapabilities(network);
                    // Without an active network, or when its capabilities are null, the result
                    // stays false.
                    state = (capabilities != null) && capabilities.HasTransport(TransportType.Wifi);
                }
            }
            else
            {
                var activeNetwork = _connectivityManager?.ActiveNetworkInfo;
                if (activeNetwork != null)
                {
                    state = activeNetwork.IsConnected && (activeNetwork.Type == ConnectivityType.Wifi);
                }
            }
            return state;
        }

        public string GetCurrentWiFiSSID()
        {
            // Returns an empty string when the manager or connection info is missing.
            return _wifiManager?.ConnectionInfo?.SSID ?? string.Empty;
        }

        /// <summary>
        /// Re-enables configured networks that were disabled, for example by DisableOtherNetworks.
        /// Passing false enables them without forcing a reconnect.
        /// </summary>
        public void EnableWiFiNetworks()
        {
            // This method is for devices with Android versions prior to Android Q.

            if (((int)Build.VERSION.SdkInt) < 29)
            {
               LogUtils.Log("WiFiConnectionManager::EnableWiFiNetworks");
                foreach (var network in _wifiManager.ConfiguredNetworks.ToList())
                {
                    if((network != null) && (network.StatusField == WifiStatus.Disabled))
                    {
                        _wifiManager.EnableNetwork(network.NetworkId, false);
                    }
                }
            }
        }

        public bool IsDeviceWiFiEnabled()
        {
            var isWifiEnabled = _wifiManager.IsWifiEnabled;
            
            // On devices with Android SDK prior to 29, the WiFi need not be connected to Internet.
            // Command supported if target SDK is prior to 29.
            if (!isWifiEnabled && ((int)Build.VERSION.SdkInt < 29))
            {
                // On older SDKs this tries to turn WiFi on and reports whether that call
                // succeeded.
                isWifiEnabled = _wifiManager.SetWifiEnabled(true);
            }

            return isWifiEnabled;
        }

        private void ConnectToNetworkBeforeAndroidQ(string ssid, string password)
        {
            // This method is for devices with Android versions prior to Android Q.
            
            if (((int)Build.VERSION.SdkInt) < 29)
            {
                try
                {
                    // WifiConfiguration expects plain-text SSIDs and keys inside double quotes.
                    var quotedSSID = AppUtils.GetQuoteEnclosedString(ssid);
                    var quotedPassword = AppUtils.GetQuoteEnclosedString(password);
                    WifiConfiguration wifiConfig;

                    // When the ConnectHardware preference is false, no key is set and the
                    // configuration is treated as an open network; otherwise WPA-PSK is used with
                    // the pre-shared key.
                    if (Preferences.Get("ConnectHardware", true))
                    {
                        wifiConfig = new WifiConfiguration { Ssid = quotedSSID, PreSharedKey = quotedPassword };
                        wifiConfig.AllowedKeyManagement.Set((int)KeyManagementType.WpaPsk);
                    }
                    else
                    {
                        wifiConfig = new WifiConfiguration { Ssid = quotedSSID };
                        wifiConfig.AllowedKeyManagement.Set((int)KeyManagementType.None);
                    }

                    // AddNetwork returns the ID that EnableNetwork needs below.
                    int netId = _wifiManager.AddNetwork(wifiConfig);

                    //Disable all other WiFi networks
                    DisableOtherNetworks(ssid);
                    // Other networks are disabled first, so that enabling this one with
                    // attemptConnect set to true, followed by Reconnect, moves the device onto it.
                    _wifiManager.EnableNetwork(netId, true);
                    _wifiManager.Reconnect();
                }
                catch (Exception e)
                {
                    LogUtils.Log("WiFiConnectionManager::ConnectToNetworkBeforeAndroidQ: Exception " + e?.ToString());
                }
            }
        }

        /// <summary>
        /// The specifier ties the request to this SSID and a WPA2 passphrase. Removing the Internet
        /// capability lets the request match a network that has no internet access. Only
        /// unavailability is handled here, and success is detected through the broadcasts.
        /// </summary>
        private void ConnectToNetworkAndroidQAndAbove(string ssid, string password, int timeout)
        {
            // The following is an alternative for WiFiManager.EnableNetwork() present on Android SDK 29 onwards.

            WifiNetworkSpecifier wifiNetworkSpecifier = new WifiNetworkSpecifier.Builder()
                                                .SetSsid(ssid)
                                                .SetWpa2Passphrase(password)
                                                .Build();

            NetworkRequest request = new NetworkRequest.Builder()
                                            .AddTransportType(TransportType.Wifi)
                                            .RemoveCapability(NetCapability.Internet)
                                            .SetNetworkSpecifier(wifiNetworkSpecifier)
                                            .Build();

            // When the timeout expires or the request cannot be met, OnUnavailable fires and the
            // request is cancelled as a failure.
            _connectivityManager.RequestNetwork(request, new NetworkCallback() { 
                NetworkUnavailable= () => { OnUserCancelledConnection(); }, connectivityManager = _connectivityManager }, timeout);
        }

        private bool IsCurrentlyConnectedTo(string ssid)
        {
            var currentWiFiSSID = GetCurrentWiFiSSID();
            return AppUtils.IsSSIDMatching(ssid, currentWiFiSSID);
        }

        /// <summary>
        /// Unregisters itself when the request fails. An available network keeps the request, so
        /// the connection stays up.
        /// </summary>
        private class NetworkCallback : ConnectivityManager.NetworkCallback
        {
            public Action<Network> NetworkAvailable { get; set; }

            public Action NetworkUnavailable { get; set; }

            /// <summary>
            /// Lets the callback unregister itself.
            /// </summary>
            public ConnectivityManager connectivityManager;

            public override void OnAvailable(Network network)
            {
                base.OnAvailable(network);
                NetworkAvailable?.Invoke(network);
            }

            public override void OnUnavailable()
            {
                base.OnUnavailable();
                NetworkUnavailable?.Invoke();
                // Unregistering releases the network request after the failure has been reported.
                connectivityManager?.UnregisterNetworkCallback(this);
            }
        }
    }
}
