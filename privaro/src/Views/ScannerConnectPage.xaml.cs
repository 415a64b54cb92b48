using System;
using privaro.Constants;
using privaro.Interfaces;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.Repository;
using privaro.Models;

namespace privaro.Views
{
    /// <summary>
    /// This class implements the xaml design and events for the scanner connection view.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ScannerConnectPage : BaseContentPage
	{
		private ScannerConnectViewModel _scannerConnectViewModel;
        private int _delayAfterInitialise = 3000;

		public ScannerConnectPage(Constant.ConnectionViewMode connectionViewMode = Constant.ConnectionViewMode.NewScannerMode) : base()
		{
			InitializeComponent();
			NavigationPage.SetHasNavigationBar(this, false);
			
			//View model initialise route.
			_scannerConnectViewModel = new ScannerConnectViewModel(connectionViewMode);
            BindingContext = _scannerConnectViewModel;

            _listenToInternalScannerError = false;

            //Setting handler to call back after establishing Connection.
            _scannerConnectViewModel.PreviousScannerConnectionHandler = new ConnectionStatusCallback(HandleEstablishPrevScannerConnection);
            _scannerConnectViewModel.NewScannerConnectionHandler = new ConnectionStatusCallback(HandleEstablishNewScannerConnection);

            // This is async void, so the constructor returns before the driver is ready or a
            // connection is attempted. The handlers above are assigned first so that any result
            // can reach this page.
            InitializeDriverAndConnect();
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			//registering to message for connection failure due to multiple TP-SDK connection handling
			MessagingCenter.Subscribe<TPSDKConnectionRepo, string>(this, "Connection Error Msg", (repo, errorMessage) =>
            {
                // A null error message is sent as an empty string, so the event always carries a
                // failureReason value.
                _scannerConnectViewModel.TrackAnalyticsScannerConnectEvent(TELVITROScannerConnectionEvent.CreateEvent("CONNECTION_FAILURE", "failureReason", errorMessage ?? ""));
            });
		}

		protected override void OnDisappearing()
		{
			MessagingCenter.Unsubscribe<TPSDKConnectionRepo, string>(this, "Connection Error Msg");
			base.OnDisappearing();
		}

        public void HandleEstablishPrevScannerConnection(bool status)
        {
            // Connection callbacks may arrive off the UI thread. Alerts, navigation and bound view
            // model properties must be touched on the main thread, so all handling is marshalled
            // there.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (status){
                    await NavigateToScannerDetails();
                }else{
                    // A failed reconnect refreshes the list before resetting the UI and prompting
                    // the user.
                    _scannerConnectViewModel.ReloadScannerListData();
                    _scannerConnectViewModel.UpdateUIOnError();
                    ShowGenericConnectionErrorAlert();
                }
            });
        }

        public void HandleEstablishNewScannerConnection(bool status)
        {
            // Same main-thread marshalling as the previous-scanner handler, because this path can
            // show alerts and push a page.
            Device.BeginInvokeOnMainThread(async () => {
                if (status){
                    await NavigateToScannerDetails();
                }else if (_scannerConnectViewModel.IsConnectionHistoryAvailable()){

                    // With a connection history, the connecting layout is hidden and the user is
                    // sent to the Wi-Fi settings alert rather than offered an in-app retry.
                    _scannerConnectViewModel.ConnectScannerLayoutVisiblity = false;
                    ShowGenericConnectionErrorAlert();
                }else{

                    //Device is connected to scanner WiFi and connection is not happening
                    var alertResult = await DisplayAlert(AppResources.ScannerConnectionFailedTitle, AppResources.ScannerConnectionFailedMessage + AppResources.ScannerPasswordMessage,
                                       AppResources.RetryNowMsg, AppResources.CancelMsg);

                    switch (alertResult)
                    {
                        case true: //If the user has chosen to retry, then we try to connect to the scanner again.
                            // The connecting layout is shown again before the retry so that the UI
                            // reflects the new attempt.
                            _scannerConnectViewModel.ConnectScannerLayoutVisiblity = true;
                            _scannerConnectViewModel.ConnectToNewScanner();
                            break;
                        case false:
                            _scannerConnectViewModel.UpdateUIOnError();
                            break;
                    }
                }
            });
        }

        /// <summary>
        /// Displays alert for connecting to scanner in Settings App to continue connection and opens Device Settings for same.
        /// </summary>
        private async void ShowGenericConnectionErrorAlert()
        {
            var alertResult = await DisplayAlert(AppResources.ScannerConnectionFailedTitle, AppResources.ScannerConnectionFailedMessage + AppResources.ScannerPasswordMessage,
                                                           AppResources.WiFiSettings, AppResources.AlertCancel);
            switch (alertResult)
            {
                case true: //If the user has chosen yes, then we remember the jump index and then take them to the scanner wi-fi settings.
                    _scannerConnectViewModel.RememberStateAndOpenDeviceSettings();
                    break;
            }
        }

		private async void HandleScannerListItemTapped(object sender, ItemTappedEventArgs e)
		{
            //Checks if all required permissions are granted
            var permissonStatus = await _scannerConnectViewModel.CheckAppPrerequesiteStatus();
            // Permissions are checked again on every tap, because they may have changed since the
            // page loaded.
            if (permissonStatus == Constant.AppPrerequisiteStatus.Statisfied)
            {
                var selectedScannerItem = (ScannerListItem)e.Item;
                _scannerConnectViewModel.ConnectScannerLayoutVisiblity = true;
                _scannerConnectViewModel.ConnectToNewScanner(selectedScannerItem.ScannerName);
            }
            else
            {
                await ShowPermissionAlert(permissonStatus);
            }
		}

        private async void OnConnectNewScannerButtonTapped(object sender, EventArgs e)
        {
            var alertResult = await DisplayAlert(AppResources.ConnectScannerWiFiTitle, AppResources.ConnectScannerFromWiFiSettings + AppResources.ScannerPasswordMessage,
                                                             AppResources.WiFiSettings, AppResources.AlertCancel);

            switch (alertResult)
            {
                case true: //If the user has chosen yes, then we remember the jump index and then take them to the scanner wi-fi settings.
                    _scannerConnectViewModel.RememberStateAndOpenDeviceSettings();
                    break;
                case false: //If the user has chosen no, then we cancel the operation and go back.
                    break;
            }
        }

        /// <summary>
        /// Navigates to the scanner specific details screen.
        /// </summary>
        private async System.Threading.Tasks.Task NavigateToScannerDetails()
        {
            // The SSID is saved before navigation, and only on a successful connection.
            WiFiSettingsUtils.SaveConnectedScannerSSID();
            await Navigation.PushAsync(new ScannerDetailPage());
            // This runs only after PushAsync completes. The connect view is therefore reset behind
            // the detail page and is clean when the user navigates back.
            _scannerConnectViewModel.ResetConnectionView();
        }

        /// <summary>
        /// Initializes sDK driver and makes the connection call
        /// </summary>
        private async void InitializeDriverAndConnect()
        {
            if (_scannerConnectViewModel.IsDriverInitializingRequired())
            {
                LogUtils.Log("ScannerConnectPage::InitializeDriverAndConnect " + "IsDriverInitializingRequired true" );

                if (_scannerConnectViewModel.InitializeTornadoWithV2License())
                {
                    LogUtils.Log("ScannerConnectPage::InitializeDriverAndConnect " + "initialized driver successfully");

                    // Wait 3000 ms after the driver reports success before checking permissions
                    // and connecting. Removing or shortening this delay lets the connection start
                    // right after initialisation returns.
                    await System.Threading.Tasks.Task.Delay(_delayAfterInitialise);

                    await CheckPermissionAndInitiateConnection();
                }
                else
                {
                    LogUtils.Log("ScannerConnectPage::InitializeDriverAndConnect " + "failed to initialise driver");

                    // The alert is awaited, so the failure event is tracked only after the user
                    // dismisses it.
                    await DisplayAlert(AppResources.Error, AppResources.DriverInitialisationError, AppResources.Dismiss);
                    _scannerConnectViewModel.TrackAnalyticsScannerConnectEvent(TELVITROScannerConnectionEvent.CreateEvent("CONNECTION_FAILURE", "failureReason", AppResources.DriverInitialisationError));
                }
            }
            else
            {
                await CheckPermissionAndInitiateConnection();
            }
        }

        /// <summary>
        /// Checks for needed permissions and proceeds for connection or otherwise raises alert
        /// </summary>
        private async System.Threading.Tasks.Task CheckPermissionAndInitiateConnection()
        {
            var permissonStatus = await _scannerConnectViewModel.CheckAppPrerequesiteStatus();
            if (permissonStatus == Constant.AppPrerequisiteStatus.Statisfied)
            {
                LogUtils.Log("ScannerConnectPage::CheckPermissionAndInitiateConnection " + "got necessary permissions");

                // Logging is initialised only after permissions are granted, so a denied run never
                // reaches it.
                LogUtils.InitializeLogging();
                await ProceedToScannerConnection();
            }
            else
            {
                LogUtils.Log("ScannerConnectPage::CheckPermissionAndInitiateConnection " + "not have necessary permissions");

                //Prompts alert to navigate to device settings for Location Permission
                await ShowPermissionAlert(permissonStatus);
                // After the permission alert is dismissed, the list is reloaded and the UI is
                // reset so it does not stay in a connecting state.
                _scannerConnectViewModel.ReloadScannerListData();
                _scannerConnectViewModel.UpdateUIOnError();
            }
        }

        /// <summary>
        /// Proceed with reconnection or otherwise guide to manual connection
        /// </summary>
        private async System.Threading.Tasks.Task ProceedToScannerConnection()
        {
            LogUtils.Log("ScannerConnectPage::ProceedToScannerConnection");

            // The order of these checks matters. Settings-change mode skips the manual-setup and
            // history checks and reconnects directly, and a manual setup takes priority over a
            // stored history.
            if (_scannerConnectViewModel.ScannerConnectionViewMode == Constant.ConnectionViewMode.SettingsChange)
            {
                _scannerConnectViewModel.InitiateScannerConnection();
            }
            else if (_scannerConnectViewModel.ShouldSetupManualConnection())
            {
                InitiateManualConnectionIfNeeded();
            }
            else if (_scannerConnectViewModel.IsConnectionHistoryAvailable())
            {
                _scannerConnectViewModel.InitiateScannerConnection();
            }
            else
            {
                // With no history and no manual setup, the user is asked whether the phone is
                // already on the scanner Wi-Fi before any connection attempt.
                var alertResult = await DisplayAlert(AppResources.ScannerWiFiConnected, AppResources.IsMobileConnectedToScannerWiFi, AppResources.AlertYes, AppResources.AlertNo);

                switch (alertResult)
                {
                    case true: //If the user has chosen yes, then we try to connect to scanner.
                        _scannerConnectViewModel.ConnectToNewScanner();
                        break;

                    case false: //If the user has chosen no, then we remember the jump index and then take them to the wi-fi settings.
                        _scannerConnectViewModel.RememberStateAndOpenDeviceSettings();
                        break;
                }
            }
        }

        private async void InitiateManualConnectionIfNeeded()
        {
            // If the phone is already on the scanner Wi-Fi, the connection starts without
            // prompting.
            if (_scannerConnectViewModel.IsConnectedScannerWiFi())
            {
                _scannerConnectViewModel.ConnectToNewScanner();
            }
            else
            {
                //Device is not connected to scanner WiFi, so guide the user to the wi-fi settings
                var alertResult = await DisplayAlert(AppResources.ScannerConnect, AppResources.ConnectScannerFromWiFiSettings + AppResources.ScannerPasswordMessage,
                                                     AppResources.WiFiSettings, AppResources.AlertCancel);
                // The user's answer is passed on for either choice, and the view model decides
                // what to do with it.
                _scannerConnectViewModel.HandleManualConnectionWithUserResponse(alertResult);
            }
        }

        ~ScannerConnectPage()
        {
            // Clear the handlers on destruction
            if (_scannerConnectViewModel != null)
            {
                _scannerConnectViewModel.PreviousScannerConnectionHandler = null;
                _scannerConnectViewModel.NewScannerConnectionHandler = null;
            }
        }
	}
}
