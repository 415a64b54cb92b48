/*
 * Drives the scanner connection screen: connects either to scanners from the connection history or
 * to a new one, and keeps the title texts, layout visibility and list of known scanners up to
 * date. Connection attempts run on background tasks. Callback-based APIs are wrapped as Task<bool>
 * through TaskCompletionSource: first a Wi-Fi join, then a fixed wait, then the SDK connection.
 * Results reach the view through PreviousScannerConnectionHandler and NewScannerConnectionHandler,
 * which are invoked from the background task. When the user is sent to the device Wi-Fi settings,
 * the view model records this and subscribes to App.IsInForeground, so returning to the app starts
 * a connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Plugin.Connectivity;
using Plugin.Permissions.Abstractions;
using privaro.Core;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;
using privaro.Constants;
using LorbeVio;
using privaro.Repository;
using privaro.DomainUseCase;
using privaro.Interfaces;

namespace privaro.ViewModels
{
    public class ScannerConnectViewModel : BasePageViewModel
    {
        /// <summary>
        /// The setter also sets IsConnectToNewScannerAvailable to the opposite value and refreshes
        /// the title and subtitle.
        /// </summary>
        private bool _connectScannerLayoutVisiblity = true;

        private String _titleText;
        private String _subTitleText;

        private Constant.ConnectionViewMode _connectionViewMode;
        private bool _isConnectToNewScannerAvailable = true;
        private bool _newConnectionState;
        /// <summary>
        /// Guards the App.IsInForeground subscription so OnResuming is attached at most once.
        /// </summary>
        private bool _isRegisteredForBackgrounUpdate;


        /// <summary>
        /// Milliseconds waited after joining the scanner Wi-Fi before the SDK connection starts,
        /// i.e. 5 seconds per attempt.
        /// </summary>
        private readonly int _connectionDelay = 5000;

        private readonly WiFiConnectionUseCase _wiFiConnectionUseCase;

        /// <summary>
        /// Receives true when a history scanner connected. It is invoked from a Task.Run worker, so
        /// any UI work inside must be moved to the main thread.
        /// </summary>
        public ConnectionStatusCallback PreviousScannerConnectionHandler;
        /// <summary>
        /// Receives the result of ConnectToNewScanner, also invoked from a background task.
        /// </summary>
        public ConnectionStatusCallback NewScannerConnectionHandler;

        AppPermissionUseCase _permissionUseCase;
        InitDriverUseCase _initDriverUseCase;

        /// <summary>
        /// The title and subtitle are derived from the new visibility and from ScannerListItems, so
        /// this setter must run again whenever the list changes for the texts to follow.
        /// </summary>
        public bool ConnectScannerLayoutVisiblity
        {
            get => _connectScannerLayoutVisiblity;
            set
            {
                _connectScannerLayoutVisiblity = value;
                IsConnectToNewScannerAvailable = !_connectScannerLayoutVisiblity;

                (string title, string message) = GetScannerListMessage(_connectScannerLayoutVisiblity);
                TitleText = title;
                SubTitleText = message;
                OnPropertyChanged("ConnectScannerLayoutVisiblity");
            }
        }

        public bool IsConnectToNewScannerAvailable
        {
            get => _isConnectToNewScannerAvailable;
            set
            {
                _isConnectToNewScannerAvailable = value;
                OnPropertyChanged("IsConnectToNewScannerAvailable");
            }
        }

        public String TitleText
        {
            get => _titleText;
            set
            {
                _titleText = value;
                OnPropertyChanged("TitleText");
            }
        }

        public String SubTitleText
        {
            get => _subTitleText;
            set
            {
                _subTitleText = value;
                OnPropertyChanged("SubTitleText");
            }
        }

        /// <summary>
        /// Computed from the mode. It has no notification of its own, so UpdateUIOnError raises one
        /// by name.
        /// </summary>
        public bool IsConnectedToScannerPreviously => _connectionViewMode == Constant.ConnectionViewMode.ConnectionHistoryMode;

        public Constant.ConnectionViewMode ScannerConnectionViewMode
        {
            get => _connectionViewMode;
            private set { _connectionViewMode = value; }
        }

        List<ScannerListItem> _scannerListItems;
        public List<ScannerListItem> ScannerListItems
        {
            get => _scannerListItems;
            set
            {
                _scannerListItems = value;
                OnPropertyChanged("ScannerListItems");
            }
        }

        public string AppVersion => AppUtils.GetAppVersionWithBuildNumber();

        /// <summary>
        /// Setting ConnectScannerLayoutVisiblity first fills the title texts with the searching
        /// messages before the mode is stored.
        /// </summary>
        public ScannerConnectViewModel(Constant.ConnectionViewMode connectionViewMode) : base()
        {
            ConnectScannerLayoutVisiblity = true;
            _connectionViewMode = connectionViewMode;
            _permissionUseCase = new AppPermissionUseCase();
            _wiFiConnectionUseCase = new WiFiConnectionUseCase();
        }

        /// <summary>
        /// History mode walks the saved scanners; any other mode connects to a new scanner over the
        /// network the device is currently on.
        /// </summary>
        public void InitiateScannerConnection()
        {
            if (IsConnectedToScannerPreviously)
            {
                ConnectToAvailablePreviousScanner();
            }
            else
            {
                ConnectToNewScanner();
            }
        }

        /// <summary>
        /// Reads the SSID the device is connected to right now and saves it to history with the
        /// current local time.
        /// </summary>
        public void SaveScannerToConnectionHistory(string scannerSSID)
        {
            var currentSSID = WiFiSettingsUtils.GetConnectedSSID();
            ConnectionHistoryManager.SharedInstance().SaveScannerName(currentSSID, DateTime.Now);
        }

        /// <summary>
        /// Tries history entries in list order and stops at the first one that connects. Each
        /// attempt includes a Wi-Fi join and the 5-second wait, so with three unreachable entries
        /// the wait alone adds 15 seconds. On success the connected session starts before the
        /// handler is notified.
        /// </summary>
        private void ConnectToAvailablePreviousScanner()
        {
            bool isConnectedToScanner = false;
            Task.Run(async () =>
            {
                LogUtils.Log($"Connection Method : Connecting to previously Connected Scanners");
                List<ConnectionHistoryInfo> connectionHistoryInfos = ConnectionHistoryManager.SharedInstance().GetConnectionHistoryList();
                foreach (var scannerHistoryInfo in connectionHistoryInfos)
                {
                    LogUtils.Log($"Connecting to previously Connected Scanner: {scannerHistoryInfo.ScannerName}");
                    bool isScannerConnected = await ConnectAndEstablishScannerConnection(scannerHistoryInfo.ScannerName);
                    if (isScannerConnected)
                    {
                        LogUtils.Log($"Connected Scanner: {scannerHistoryInfo.ScannerName}");
                        isConnectedToScanner = true;
                        SaveScannerToConnectionHistory(scannerHistoryInfo.ScannerName);
                        break;
                    }
                }

                if(isConnectedToScanner)
                {
                    StartScannerConnectedSession();
                }

                PreviousScannerConnectionHandler?.Invoke(isConnectedToScanner);
            });
        }

        /// <summary>
        /// With a null SSID the device is assumed to be on the scanner network already, and only
        /// the SDK connection is made. Otherwise the given network is joined first.
        /// </summary>
        public void ConnectToNewScanner(string scannerSSID = null)
        {
            LogUtils.Log($"Connection Method: Connecting to New Scanner: {scannerSSID}");
            Task.Run(async () =>
            {
                bool isConnectedToScanner = false;
                if (scannerSSID == null)
                {
                    isConnectedToScanner = await EstablishTPSDKConnection();
                }
                else
                {
                    isConnectedToScanner = await ConnectAndEstablishScannerConnection(scannerSSID);
                }

                if (isConnectedToScanner)
                {
                    SaveScannerToConnectionHistory(scannerSSID);
                    StartScannerConnectedSession();
                }

                NewScannerConnectionHandler?.Invoke(isConnectedToScanner);
                LogUtils.Log($"New Scanner Connection status: {isConnectedToScanner}");
            });
        }

        /// <summary>
        /// If the Wi-Fi join fails, the SDK is not tried, a failure analytics event is sent and the
        /// result is false. If the task faults, the continuation completes the result with false.
        /// </summary>
        private Task<bool> ConnectAndEstablishScannerConnection(string scannerSSID)
        {
            bool isConnectionEstablished = false;
            TaskCompletionSource<bool> taskCompletion = new TaskCompletionSource<bool>();

            Task.Run(async () =>
            {
                bool isConnected = await ConnectToScannerWiFiNetwork(scannerSSID);
                LogUtils.Log($"New Scanner WiFi Connection status: {isConnected}");

                if (isConnected)
                {
                    await Task.Delay(_connectionDelay);
                    isConnectionEstablished = await EstablishTPSDKConnection();
                }
                else
                {
                    // Reports a Wi-Fi failure only; an SDK failure after a successful join is
                    // logged but sends no event here.
                    TrackAnalyticsScannerConnectEvent(TELVITROScannerConnectionEvent.CreateEvent("CONNECTION_FAILURE", "failureReason", "App failed to connect to scanner WiFi"));
                }

                LogUtils.Log($"New Scanner TPSDK Connection status: {isConnectionEstablished}");
                taskCompletion.SetResult(isConnectionEstablished);
            }).ContinueWith(t => { LogUtils.Log("ConnectAndEstablishScannerConnection Exception " + t.Exception); taskCompletion.TrySetResult(false); }, TaskContinuationOptions.OnlyOnFaulted);

            return taskCompletion.Task;
        }

        /// <summary>
        /// The task completes only when the use case calls the status callback.
        /// </summary>
        private Task<bool> ConnectToScannerWiFiNetwork(string ssid)
        {
            TaskCompletionSource<bool> taskCompletion = new TaskCompletionSource<bool>();

            Task.Run(() =>
            {
                _wiFiConnectionUseCase.ConnectToWiFiNetwork(ssid, (status =>
                {
                    taskCompletion.SetResult(status);
                }));
            });

            return taskCompletion.Task;
        }

        /// <summary>
        /// The catch only covers starting Task.Run; an exception inside the connect call completes
        /// the task with false.
        /// </summary>
        private Task<bool> EstablishTPSDKConnection()
        {
            TaskCompletionSource<bool> taskCompletion = new TaskCompletionSource<bool>();

            try
            {
                Task.Run(() =>
                {
                    // Host and port come from Preferences, with fixed defaults when none are
                    // stored.
                    new ConnectionUseCase().Connect(Preferences.Get("IPAddress", "10.40.76.176"), Preferences.Get("Port", "8080"),status =>
                    {
                        taskCompletion.SetResult(status);
                    });
                }).ContinueWith(t => { LogUtils.Log("EstablishTPSDKConnection Exception " + t.Exception); taskCompletion.TrySetResult(false); }, TaskContinuationOptions.OnlyOnFaulted);
            }
            catch (Exception e)
            {
                taskCompletion.SetResult(false);
                LogUtils.Log("EstablishTPSDKConnection Exception " + e);
            }

            return taskCompletion.Task;
        }

        /// <summary>
        /// When the history list is null, ScannerListItems keeps its previous value.
        /// </summary>
        public void ReloadScannerListData()
        {
            List<ConnectionHistoryInfo> connectionHistoryInfos = ConnectionHistoryManager.SharedInstance().GetConnectionHistoryList();

            if (connectionHistoryInfos != null)
            {
                ScannerListItems = connectionHistoryInfos
                    .Select(historyInfo => new ScannerListItem(historyInfo))
                    .ToList();
            }

        }

        public bool IsConnectionHistoryAvailable()
        {
            return ConnectionHistoryManager.SharedInstance().IsConnectedToScannerBefore();
        }

        /// <summary>
        /// The flag is set before opening settings so OnResuming knows the trip to settings was
        /// started here.
        /// </summary>
        public void RememberStateAndOpenDeviceSettings()
        {
            _newConnectionState = true;
            RegisterForBackgroundStateUpdate();
            OpenDeviceSettings();

            TrackAnalyticsScannerConnectEvent(TELVITROScannerConnectionEvent.CreateEvent("CONNECT_TO_SCANNER", "CONNECT_TO_SCANNER", ScannerConnectionViewMode.ToString()));
        }

        public void OpenDeviceSettings()
        {
            DependencyService.Get<IDeviceSettingsHelper>().OpenWiFiSettings();
        }

        /// <summary>
        /// Connects only when the flag is set and some SSID is connected. The flag is cleared
        /// either way, so a later resume does not start another attempt. Passing null makes the SDK
        /// connect over the current network.
        /// </summary>
        public void StartConnectionBasedOnState()
        {
            var currentSSID = WiFiSettingsUtils.GetConnectedSSID();
            if (_newConnectionState && (currentSSID?.Length > 0))
            {
                ConnectScannerLayoutVisiblity = true;
                ConnectToNewScanner(null);
            }
            _newConnectionState = false;
        }

        public async Task<Constant.AppPrerequisiteStatus> CheckAppPrerequesiteStatus()
        {
            Constant.AppPrerequisiteStatus appPrerequisiteStatus = await _permissionUseCase.GetAppPrerequesiteStatus();
            return appPrerequisiteStatus;
        }

        public bool IsConnectedScannerWiFi()
        {
            // A missing Wi-Fi manager gives an empty SSID, which is then checked like any other
            // value.
            var currentSSID = DependencyService.Get<IWiFiConnectionManager>()?.GetCurrentWiFiSSID() ?? String.Empty;
            return WiFiSettingsUtils.IsScannerWiFiSSID(currentSSID);
        }

        public bool ShouldSetupManualConnection()
        {
            // True only on Android when the settings helper reports that joining a network by SSID
            // is not supported.
            return Device.RuntimePlatform == "Android" && !DependencyService.Get<IDeviceSettingsHelper>().IsWiFiSSIDConnectSupported();
        }

        public bool IsDriverInitializingRequired()
        {
            return IsConnectedToScannerPreviously;
        }

        /// <summary>
        /// Creates the driver use case on first call and reuses it on later calls.
        /// </summary>
        public bool InitializeTornadoWithV2License()
        {
            if (_initDriverUseCase == null)
            {
                _initDriverUseCase = new InitDriverUseCase();
            }
            return _initDriverUseCase.InitWithV2Licensing();
        }

        #region Additional UX handling
        /// <summary>
        /// The flag makes removal happen once and only after a matching registration.
        /// </summary>
        public void UnregisterForBackgroundStateUpdate()
        {
            if (_isRegisteredForBackgrounUpdate)
            {
                _isRegisteredForBackgrounUpdate = false;
                App.IsInForeground -= OnResuming;
            }
        }

        /// <summary>
        /// Switches to new-scanner mode. Setting visibility to false enables connecting to a new
        /// scanner and picks title text from the current list count. The notification for the
        /// derived history property is raised by name.
        /// </summary>
        public void UpdateUIOnError()
        {
            // When scanner is not accessible from history, update mode as not connected.
            _connectionViewMode = Constant.ConnectionViewMode.NewScannerMode;
            ConnectScannerLayoutVisiblity = false;
            OnPropertyChanged("IsConnectedToScannerPreviously");
        }

        /// <summary>
        /// Reloads before UpdateUIOnError so the title choice sees the refreshed list count, then
        /// stops listening for foreground events.
        /// </summary>
        public void ResetConnectionView()
        {
            // Another call is needed to reset remove unavailable scanner from list. For delay remove case only
            ReloadScannerListData();
            UpdateUIOnError();

            UnregisterForBackgroundStateUpdate();
        }

        /// <summary>
        /// Either goes to Wi-Fi settings and waits for the app to resume, or refreshes the list and
        /// switches the view to new-scanner mode.
        /// </summary>
        public void HandleManualConnectionWithUserResponse(bool shouldGoToSettings)
        {
            if (shouldGoToSettings)
            {
                RememberStateAndOpenDeviceSettings();
            }
            else
            {
                // Another call is needed to reset remove unavailable scanner from list (GetProducts API not running in UI) 
                //    and other possible state updates reflect in UI. #53182
                ReloadScannerListData();
                UpdateUIOnError();
            }
        }

        public void TrackAnalyticsScannerConnectEvent(Event connectionEvent)
        {
            LorbeVioUseCase.SendAnalyticsEvent(connectionEvent);
        }

        /// <summary>
        /// Without the flag, a second registration would run StartConnectionBasedOnState twice on
        /// each resume.
        /// </summary>
        private void RegisterForBackgroundStateUpdate()
        {
            if (!_isRegisteredForBackgrounUpdate)
            {
                _isRegisteredForBackgrounUpdate = true;
                App.IsInForeground += OnResuming;
            }
        }

        private void OnResuming(object sender, EventArgs e)
        {
            StartConnectionBasedOnState();
        }

        /// <summary>
        /// There are three cases. A visible connect layout gives the searching texts. A hidden
        /// layout with at least one scanner item gives the list texts; for example, visibility
        /// false with two items shows the list page title. A hidden layout with no items gives the
        /// no-scanner texts.
        /// </summary>
        private (string title, string message) GetScannerListMessage(bool connectScannerVisiblity)
        {
            String titleText = AppResources.NoScannerFoundTitle;
            String subTitleText = AppResources.ConnectToNewScannerMessage;

            if (connectScannerVisiblity)
            {
                titleText = AppResources.ScannerSearchTitle;
                subTitleText = AppResources.ScannerSearchUserMessageTitle;
            }
            else if ((ScannerListItems?.Count ?? 0) > 0)
            {
                titleText = AppResources.ScannerListPageTitle;
                subTitleText = AppResources.ScannerListPageMessage;
            }

            return (titleText, subTitleText);
        }
        #endregion
    }
}
