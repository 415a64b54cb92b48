/*
 * Wraps a platform-specific Wi-Fi manager resolved through the Xamarin.Forms DependencyService
 * behind one shared instance. Most calls pass straight through to that manager.
 * Connectivity-change updates take a different path per platform: on iOS the Xamarin.Essentials
 * Connectivity event is turned into a ConnectionChangeEventArgs that carries the current SSID,
 * while on other platforms the manager's own event is used. A registration flag ties subscribe and
 * unsubscribe together.
 */
using privaro.Extensions;
using privaro.Interfaces;
using privaro.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class WiFiConnectionRepo : IWiFiConnectionRepo
    {
        #region Members

        /// <summary>
        /// Fallback callback used by ConnectToWiFiNetwork when the caller passes none.
        /// </summary>
        public ConnectionStatusCallback ConnectionRequestStatusCallback;

        /// <summary>
        /// While true, further RegisterForConnectionChangeUpdates calls are ignored, so only the
        /// first callback is wired until UnRegisterFromConnectionChangeUpdates runs.
        /// </summary>
        private bool _isRegistered = false;

        private static object _sharedInstanceLock = new object();
        private static volatile WiFiConnectionRepo _sharedInstance = null;

        private readonly IWiFiConnectionManager _wifiConnectionManager;

        #endregion

        #region Events

        event ConnectivityChangedEventHandler NetworkChangedCallback;

        #endregion

        #region Constructor

        /// <summary>
        /// Registering the connection receiver here runs once per process, because only
        /// SharedInstance calls this constructor.
        /// </summary>
        private WiFiConnectionRepo()
        {
            _wifiConnectionManager = DependencyService.Get<IWiFiConnectionManager>();
            _wifiConnectionManager.RegisterConnectionReceiver();
        }

        #endregion

        #region IWiFiConnectionRepo

        public static WiFiConnectionRepo SharedInstance
        {
            get
            {
                if(_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new WiFiConnectionRepo();
                        }
                    }
                }

                return _sharedInstance;
            }
        }

        public int GetConnectedWiFiSignalStrength()
        {
            return _wifiConnectionManager.GetConnectedWiFiSignalStrength();
        }

        public void ConnectToWiFiNetwork(string ssid, string password, ConnectionStatusCallback connectionStatusCallback = null)
        {
            // The fixed 40000d value is passed through to the manager unchanged with every
            // connection request.
            _wifiConnectionManager.ConnectToWiFiNetwork(ssid, password, connectionStatusCallback ?? ConnectionRequestStatusCallback, 40000d);
        }

        public void RegisterForConnectionChangeUpdates(ConnectivityChangedEventHandler networkChangeCallback)
        {
            if (!_isRegistered)
            {
                _isRegistered = true;
                NetworkChangedCallback += networkChangeCallback;

                if (Device.RuntimePlatform == Device.iOS)
                {
                    Connectivity.ConnectivityChanged += OnNetworkChangedUpdateForiOS;
                }
                else
                {
                    // Subscribes the delegate value held in NetworkChangedCallback at this moment,
                    // which is what the unsubscribe below must match.
                    _wifiConnectionManager.ConnectivityChanged += NetworkChangedCallback;
                }
            }
        }

        public void UnRegisterFromConnectionChangeUpdates(ConnectivityChangedEventHandler networkChangeCallback)
        {
            if (_isRegistered)
            {
                if (Device.RuntimePlatform == Device.iOS)
                {
                    Connectivity.ConnectivityChanged -= OnNetworkChangedUpdateForiOS;
                }
                else
                {
                    // This must come before the callback is removed from NetworkChangedCallback,
                    // so that the same combined delegate that was added is the one removed from
                    // the manager's event.
                    _wifiConnectionManager.ConnectivityChanged -= NetworkChangedCallback;
                }
                _isRegistered = false;
                NetworkChangedCallback -= networkChangeCallback;
            }
        }

        public string GetCurrentWiFiSSID()
        {
            return _wifiConnectionManager.GetCurrentWiFiSSID();
        }

        public bool IsWiFiEnabled()
        {
            return _wifiConnectionManager.IsDeviceWiFiEnabled();
        }

        public void EnableWiFiNetworks()
        {
            _wifiConnectionManager.EnableWiFiNetworks();
        }

        #endregion

        #region Private Methods

        private void OnNetworkChangedUpdateForiOS(object sender, ConnectivityChangedEventArgs e)
        {
            LogUtils.Log($"WiFiConnectionRepo::OnNetworkChangedUpdateForiOS: {e.NetworkAccess}");
            // The iOS event carries no SSID, so the current one is read at the moment the event
            // fires.
            NetworkChangedCallback?.Invoke(this, new EventArguments.ConnectionChangeEventArgs(GetCurrentWiFiSSID()));
        }

        /// <summary>
        /// The stored ScannerPassword preference, or an empty string, is read only when the
        /// ConnectHardware preference is false; when that preference is missing it counts as true,
        /// and the fixed string is returned.
        /// </summary>
        public string GetScannerWiFiPassword()
        {
            if (!Preferences.Get("ConnectHardware", true))
            {
                return Xamarin.Essentials.Preferences.Get("ScannerPassword", string.Empty);
            }
            else
            {
                return "SCANNER_WIFI_PASSWORD";
            }
        }

        #endregion
    }
}
