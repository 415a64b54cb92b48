/*
 * Shows details of a connected scanner and moves the user on to the project list once the view
 * model signals it, but only if the scanner firmware is compatible. The constructor wires three
 * view model events to page handlers, and OnAppearing subscribes to MessagingCenter messages for
 * Wi-Fi channel changes, reconnection and disconnection, which OnDisappearing removes. Both the
 * delayed and the immediate path end in ContinueToListPage, which clears app data files, pushes
 * the list page, detaches the event handlers and removes this page. Error paths show an alert,
 * then a waiting popup, and disconnect the scanner on a background task.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using privaro.EventArguments;
using privaro.Repository;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannerDetailPage : BaseContentPage
    {
        /// <summary>
        /// The page stores its view model in the base field; this property casts it back, so it
        /// throws if _viewModel ever holds another type.
        /// </summary>
        private ScannerDetailsViewModel _scannerDetailViewModel
        {
            get { return (ScannerDetailsViewModel)_viewModel; }
        }
        /// <summary>
        /// Milliseconds to wait on the delayed path; 5000 means the list page opens five seconds
        /// after the signal.
        /// </summary>
        private readonly int _moveToListDelay = 5000;
        /// <summary>
        /// Set once navigation to the list page starts, so a pending delayed callback does not push
        /// a second list page.
        /// </summary>
        private bool _isLeavingToListPage;

        public ScannerDetailPage()
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _viewModel = new ScannerDetailsViewModel();
            // These three subscriptions are undone in ContinueToListPage before this page is
            // removed from the stack.
            _scannerDetailViewModel.NavigateToListPageHandler += NavigateToNextScreen;
            _scannerDetailViewModel.WiFiUpdateUIHandler += ShowWiFiUpdateUI;
            _scannerDetailViewModel.CountryCodeNotSupportedErrorHandler += ShowWiFiUpdateErrorMessage;
            _scannerDetailViewModel.IsCountryCodeValidationRequired = true;
            BindingContext = _viewModel;
            _listenToInternalScannerError = false;
        }

        public void NavigateToNextScreen(bool withDelay = true)
        {
            // The firmware check comes before both paths, so an incompatible scanner never reaches
            // the list page and is disconnected instead.
            if (!_scannerDetailViewModel.IsScannerFirmwareCompatible())
            {
                ShowVersionMismatchErrorMessage();
                return;
            }

            if (withDelay)
            {
                // The wait runs off the UI thread, and the navigation is sent back to the main
                // thread because page navigation must happen there.
                Task.Run(async () =>
                {
                    await Task.Delay(_moveToListDelay);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Skips when another call has already started leaving, or when this page
                        // was taken off the navigation stack during the wait.
                        if (_isLeavingToListPage || !Navigation.NavigationStack.Contains(this))
                        {
                            return;
                        }
                        ContinueToListPage();
                    });
                });
            }
            else
            {
                ContinueToListPage();
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscriptions are made each time the page appears, keyed to this page as subscriber,
            // and removed in OnDisappearing.
            MessagingCenter.Subscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel", (repo, changeConfigStatus) =>
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await HandleNewCountryCodeUpdateErrorAsync(changeConfigStatus);
                });
            });
            MessagingCenter.Subscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage", reConnectionUIHandler =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    OnWiFiReconnected();
                });
            });
            // Unlike the two handlers above, these call straight through on the publisher's thread
            // without marshalling to the main thread.
            MessagingCenter.Subscribe<Core.SensorController, string>(this, "DisconnectCompleted", (sensor, statusMessage) =>
            {
                EndSessionAndNavigateToInitialScreen();
            });
            MessagingCenter.Subscribe<TPSDKConnectionRepo, ScannerEventStatus>(this, "ScannerDisconnectError", (repo, eventStatus) =>
            {
                EndSessionAndNavigateToInitialScreen();
            });
        }

        protected override void OnDisappearing()
        {
            MessagingCenter.Unsubscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage");
            MessagingCenter.Unsubscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel");
            MessagingCenter.Unsubscribe<Core.SensorController, string>(this, "DisconnectCompleted");
            MessagingCenter.Unsubscribe<TPSDKConnectionRepo, ScannerEventStatus>(this, "ScannerDisconnectError");
            base.OnDisappearing();
        }

        private async void ContinueToListPage()
        {
            // Set before the first await, so a delayed callback that fires while the awaits below
            // are pending sees it and returns.
            _isLeavingToListPage = true;
            FileUtils.DeleteFilesInDirectory(Xamarin.Essentials.FileSystem.AppDataDirectory);
            UpdateNavigationBackgroundColor(Color.White);
            await _scannerDetailViewModel.TrackAnalyticsScannerDetail();
            // The list page is pushed before this page is removed, so the stack never goes empty
            // and going back cannot return here.
            await Navigation.PushAsync(new AllProjectsPage());
            _scannerDetailViewModel.NavigateToListPageHandler -= NavigateToNextScreen;
            _scannerDetailViewModel.WiFiUpdateUIHandler -= ShowWiFiUpdateUI;
            _scannerDetailViewModel.CountryCodeNotSupportedErrorHandler -= ShowWiFiUpdateErrorMessage;
            Navigation.RemovePage(this);
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back button, so the user cannot leave this page
            // backwards.
            return true;
        }

        private void OnWiFiReconnected()
        {
            // After a reconnection the wait is skipped, but the firmware check in
            // NavigateToNextScreen still applies.
            NavigateToNextScreen(false);
        }

        private async Task HandleNewCountryCodeUpdateErrorAsync(ScannerEventStatus eventStatus)
        {
            // Only a failed status shows the error; a successful channel change is ignored here.
            if (!eventStatus.status)
            {
                await PopupNavigationUtils.SafePopupAllPagesAsync();
                ShowWiFiUpdateErrorMessage(AppResources.Error, eventStatus.message, AppResources.Dismiss);
            }
        }

        /// <summary>
        /// Also raised by the view model as CountryCodeNotSupportedErrorHandler. Open popups are
        /// cleared first so the alert is not hidden, and the disconnecting popup appears only after
        /// the alert is dismissed.
        /// </summary>
        private void ShowWiFiUpdateErrorMessage(string title, string message, string actionTitle)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopupNavigationUtils.SafePopupAllPagesAsync();
                await this.DisplayAlert(title, message, actionTitle);
                ScannerRefreshPopupViewModel viewModel = new ScannerRefreshPopupViewModel(AppResources.DisconnectingMessage, AppResources.GenericWaitText, AppResources.UpdatingWiFiDescription);
                await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(viewModel), true);
                // Not awaited, so the UI callback finishes while the disconnect proceeds in the
                // background.
                Task.Run(() =>
                {
                    this._scannerDetailViewModel.DisconnectScanner();
                });
            });
        }

        private async void ShowWiFiUpdateUI()
        {
            // Raised by the view model through WiFiUpdateUIHandler; the error path later clears
            // this popup with SafePopupAllPagesAsync.
            ScannerRefreshPopupViewModel viewModel = new ScannerRefreshPopupViewModel(AppResources.UpdatingWiFiTitle, AppResources.UpdatingWiFiSubTitle, AppResources.UpdatingWiFiDescription);
            await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(viewModel), true);
        }

        private void ShowVersionMismatchErrorMessage()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The message includes the minimum compatible firmware version with its last
                // component dropped. After that come the same disconnecting popup and background
                // disconnect as the Wi-Fi error path.
                await this.DisplayAlert(AppResources.FirmwareUpdateRequiredTitle, string.Format(AppResources.FirmwareUpdateRequiredMessage, AppUtils.GetVersionStrWithoutLastComponent(Constants.Constant.CompatibleFirmwareMinVersion)), AppResources.AlertOKButtonTitle);
                ScannerRefreshPopupViewModel viewModel = new ScannerRefreshPopupViewModel(AppResources.DisconnectingMessage, AppResources.GenericWaitText, AppResources.UpdatingWiFiDescription);
                await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(viewModel), true);
                Task.Run(() =>
                {
                    this._scannerDetailViewModel.DisconnectScanner();
                });
            });
        }
    }
}
