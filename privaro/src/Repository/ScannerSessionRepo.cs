/*
 * Keeps a single app-wide flag recording whether a connected scanner session is running, and turns
 * the related services on or off as a group. Starting activates Wi-Fi reconnection for the given
 * network, sensor status reporting, scan event registration and the scan notification service,
 * plus a foreground service on Android. Ending undoes the same steps and, on Android, re-enables
 * Wi-Fi networks. Both paths share one lock, so a start and an end cannot interleave.
 */
using privaro.Constants;
using privaro.Interfaces;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class ScannerSessionRepo : ISessionRepo
    {
        private static object _sharedInstanceLock = new object();
        private static volatile ScannerSessionRepo _sharedInstance = null;
        private bool _isSessionStarted;
        private object _sessionAccessLock = new object();

        private ScannerSessionRepo()
        { }

        /// <summary>
        /// Double-checked lazy creation; the backing field is volatile so that a thread reading it
        /// outside the lock sees a fully built instance.
        /// </summary>
        public static ScannerSessionRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new ScannerSessionRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        public void StartConnectedSession(string ssid, string pass, IReconnectionMessageHandler reconnectionMessageHandler)
        {
            if (!_isSessionStarted)
            {
                lock (_sessionAccessLock)
                {
                    if (!_isSessionStarted)
                    {
                        // The flag is set before the start steps run. If one of them throws, the
                        // session still counts as started, and repeated calls do nothing until
                        // EndConnectedSession clears it.
                        _isSessionStarted = true;

                        Core.ReConnectionHandler.GetInstance.ActivateWiFiReconnection(new Core.WiFiNetworkInfo(ssid, pass), reconnectionMessageHandler);
                        Core.SensorController.Instance.EnableStatusReporting();
                        TPSDKScanRepo.SharedInstance.RegisterScanEvents();
                        Core.ScanNotificationService.SharedInstance.StartScanNotificationService();

                        if (Device.RuntimePlatform == Device.Android)
                            DependencyService.Get<IForegroundServiceHelper>().StartSonicService();

                        Utility.LogUtils.Log("ScannerSessionRepo::StartConnectedSession Session Started");
                    }
                }
            }
        }

        public void EndConnectedSession()
        {
            // Takes the lock unconditionally, so an end call waits for a start already in progress
            // and then tears it down; with no session running it does nothing.
            lock (_sessionAccessLock)
            {
                if (_isSessionStarted)
                {
                    Core.ReConnectionHandler.GetInstance.DeactivateWiFiReconnection();
                    Core.SensorController.Instance.DisableStatusReporting();
                    TPSDKScanRepo.SharedInstance.UnregisterScanEvents();
                    Core.ScanNotificationService.SharedInstance.EndScanNotificationService();

                    if (Device.RuntimePlatform == Device.Android)
                    {
                        // Only Android can expose the scanner Wi-Fi access point to smart phone back because of its background service.
                        DependencyService.Get<IForegroundServiceHelper>().StopSonicService();
                        Repository.WiFiConnectionRepo.SharedInstance.EnableWiFiNetworks();
                    }
                    // The flag is cleared only after every teardown step has returned.
                    _isSessionStarted = false;
                    Utility.LogUtils.Log("ScannerSessionRepo::EndConnectedSession Session Ended");
                }
            }
        }
    }
}
