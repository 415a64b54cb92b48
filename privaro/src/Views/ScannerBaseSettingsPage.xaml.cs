using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using privaro.Core;
using privaro.CustomViews;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using Plugin.Connectivity;
using privaro.EventArguments;
using privaro.Repository;

namespace privaro.Views
{
    /// <summary>
    /// This page can be used as base class while adding new page type having same elements as that of Settings Page viz PopulatedHeaderDetailView. Use this as base Settings page when page's logic is inline with this base class.
    /// <br></br>
    /// Inherit class must call <b> SetupDetailView </b> from <b> OnAppearing </b> Method.
    /// </summary>
    public class ScannerBaseSettingsPage : BaseContentPage
    {        
        /// <summary>
        /// View that shows the model and SN of the connected scanner
        /// </summary>
        private ScannerDetailsView _scannerDetailView;

        /// <summary>
        /// Throws InvalidCastException if the page's view model is not a SettingsViewModel, so
        /// inheriting pages must supply one.
        /// </summary>
        protected SettingsViewModel _settingsViewModel => (SettingsViewModel)_viewModel;

        private FormatConfirmPopupPage _formatConfirmationPopup;
        private ConfirmPopupPage _disconnectScannerConfirmationPopup;

        private ConfirmationPopupViewModel _disconnectScannerConfirmationViewModel;

        /// <summary>
        /// To be called from inherited classes to set the scanner detail view on the page
        /// </summary>
        /// <param name="scannerDetailView"></param>
        public void SetupDetailView(ScannerDetailsView scannerDetailView, bool shouldShowButtons = true)
        {
            _scannerDetailView = scannerDetailView;
            _scannerDetailView?.ConfigureViewWithData(_settingsViewModel, shouldShowButtons);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Messages are ignored while a settings update is in progress, because a Wi-Fi change
            // on the scanner causes a disconnect that must not end the session; the reconnection
            // message handles that case instead.
            MessagingCenter.Subscribe<SensorController, string>(this, "DisconnectCompleted", (sensor, statusMessage) =>
            {
                if (_scannerDetailView?.IsUpdateSettingsInProgress == false)
                {
                    EndSessionAndNavigateToInitialScreen();
                }
            });

            // The session ends and the app returns to the first screen whatever the status; the
            // alert is only added when the disconnect failed, and it is awaited so the user sees
            // it before navigating.
            MessagingCenter.Subscribe<TPSDKConnectionRepo, ScannerEventStatus>(this, "ScannerDisconnectError", async (repo, eventStatus) =>
            {
                if (!eventStatus.status)
                {
                    await DisplayAlert(AppResources.Error, AppResources.ErrorWhileDisconnectingScanner, AppResources.Dismiss);
                }
                EndSessionAndNavigateToInitialScreen();
            });

            // The sender may publish off the UI thread, so all popup and alert work is marshalled
            // onto the main thread.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "FormatSDCardStatus", (repo, formatActionStatus) =>
            {
                // Need to update UI with result of refresh action
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (formatActionStatus.status)
                    {
                        await _scannerDetailView?.ShowSDCardMessageWithUpdatedDetailsAsync();
                        await _settingsViewModel.TrackAnalyticsFormatSDCard();
                    }
                    else
                    {
                        // The progress popup is popped before the alert so the alert is not hidden
                        // behind it.
                        await PopupNavigationUtils.SafePopupPageAsync();
                        await DisplayAlert(AppResources.Error, AppResources.ErrorWhileFormatingSDCard, AppResources.Dismiss);
                    }
                });
            });

            MessagingCenter.Subscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel", (repo, changeConfigStatus) =>
            {
                // Need to update UI with result of refresh action
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Only failure is handled here. On success the scanner reconnects and
                    // OnReconnectionFinished updates the view and lifts the back-navigation
                    // restriction.
                    if (!changeConfigStatus.status)
                    {
                        // The progress popup is popped before the alert so the alert is not hidden
                        // behind it.
                        await PopupNavigation.Instance.PopAsync(true);
                        await DisplayAlert(AppResources.Error, AppResources.ErrorWhileWiFiRefresh, AppResources.Dismiss);
                        _restrictBackNavigation = false;
                    }
                });
            });

            MessagingCenter.Subscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage", (reConnectionUIHandler) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    OnReconnectionFinished();
                });
            });
        }


        /// <summary>
        /// Every subscription made in OnAppearing is removed here. Without this, each new
        /// appearance would add another handler and the same message would be handled several
        /// times.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<SensorController, string>(this, "DisconnectCompleted");
            MessagingCenter.Unsubscribe<TPSDKConnectionRepo, ScannerEventStatus>(this, "ScannerDisconnectError");
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "FormatSDCardStatus");
            MessagingCenter.Unsubscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel");
            MessagingCenter.Unsubscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage");
        }

        /// <summary>
        /// Event handler called when user clicks on Advanced Settings button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnAdvancedButtonClickAsync(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new AdvanceSettingsPage());
        }

        /// <summary>
        /// Event handler called when user clicks on Format SD Card button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnFormatButtonClickAsync(object sender, EventArgs e)
        {
            // The popup and its handlers are created once and reused, so the handlers are never
            // attached twice.
            if (_formatConfirmationPopup == null)
            {
                _formatConfirmationPopup = new FormatConfirmPopupPage();
                _formatConfirmationPopup.OnCancelPopup += OnCancelFormatActionPopupAsync;
                _formatConfirmationPopup.OnConfirmFormatAction += OnConfirmFormatActionPopupAsync;
            }

            IReadOnlyList<Rg.Plugins.Popup.Pages.PopupPage> popupStack = PopupNavigation.Instance?.PopupStack;
            // show popupview only to avoid multiple times pushing.
            if (popupStack == null || popupStack.Count <= 0 || !(popupStack[0] is FormatConfirmPopupPage))
                await PopupNavigation.Instance.PushAsync(_formatConfirmationPopup, true);
        }


        /// <summary>
        /// Event handler for cancel format action - dismisses the popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnCancelFormatActionPopupAsync(object sender, EventArgs e)
        {
            await DismissConfirmationPopup();
        }

        /// <summary>
        /// Event handler for confirm format SD card action
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnConfirmFormatActionPopupAsync(object sender, EventArgs e)
        {
            // The confirmation is dismissed before the progress popup is pushed; the reverse order
            // would let the stack check in DismissConfirmationPopup pop the new progress popup.
            await DismissConfirmationPopup();
            var popupContentViewModel = new ScannerRefreshPopupViewModel(AppResources.FormattingSDCard, AppResources.GenericWaitText, AppResources.UpdatingWiFiDescription);
            await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(popupContentViewModel), true);
            // The result arrives later through the "FormatSDCardStatus" message, which updates the
            // view or shows an error.
            _settingsViewModel.FormatSDCard();
        }

        /// <summary>
        /// Updates ui on cancel format action
        /// </summary>
        /// <returns>Task</returns>
        protected override async Task DismissConfirmationPopup()
        {
            // After the base dismissal, a leftover format or progress popup at the bottom of the
            // stack is also popped. Other popups are left alone.
            await base.DismissConfirmationPopup();

            IReadOnlyList<Rg.Plugins.Popup.Pages.PopupPage> popupStack = PopupNavigation.Instance?.PopupStack;
            if (popupStack != null && popupStack.Count > 0)
            {
                if (popupStack[0] is ScannerRefreshPopupPage || popupStack[0] is FormatConfirmPopupPage)
                    await PopupNavigation.Instance.PopAsync(true);
            }
        }

        /// <summary>
        /// Method to navigate user to the first screen the user saw when they launched the app. Requires the page you navigate from to be in the Navigation Stack
        /// </summary>
        protected virtual void NavigateUserToInitialScreen()
        {
            // Popups are removed before PopToRootAsync so none remain over the root page. This
            // works only if this page is in the navigation stack.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopupNavigationUtils.SafePopupPageAsync();
                await Navigation.PopToRootAsync();
            });
        }


        /// <summary>
        /// On Wifi refresh begin
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void OnWiFiRefreshBegin(object sender, EventArgs e)
        {
            // Back navigation stays blocked until reconnection finishes or the Wi-Fi change
            // reports failure.
            _restrictBackNavigation = true;
        }

        /// <summary>
        /// Method to be called once reconnection is done
        /// </summary>      
        public void OnReconnectionFinished()
        {
            // Nothing happens unless a settings update is in progress; a reconnection that this
            // page did not start leaves the view and navigation state unchanged.
            if (_scannerDetailView?.IsUpdateSettingsInProgress ?? false)
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await _scannerDetailView?.ShowMessageWithUpdatedChannelAsync();
                    _restrictBackNavigation = false;
                });
            }
        }

        /// <summary>
        /// To be called when disconnect button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnDisconnectButtonClickedAsync(object sender, EventArgs e)
        {
            if (_disconnectScannerConfirmationViewModel == null)
            {
                // The view model is built only on the first click, so the scanner name shown is
                // the one present at that moment.
                _disconnectScannerConfirmationViewModel = new ConfirmationPopupViewModel(AppResources.DisconnectScanner, AppResources.AlertDisconnectScannerMessage + _settingsViewModel.ScannerName + "?", string.Empty, AppResources.DisconnectScannerConfirmButtonText);
            }
            await ShowDisconnectScannerConfirmationPopup(_disconnectScannerConfirmationViewModel);
        }

        
        /// <summary>
        /// To be called when disconnect button is clicked
        /// </summary>
        /// <param name="popupContentViewModel">Disconnect scanner confirmation popup content view model</param>
        /// <returns>Task</returns>
        private async Task ShowDisconnectScannerConfirmationPopup(ConfirmationPopupViewModel popupContentViewModel)
        {
            // The popup and its handlers are created once. Later calls only refresh its content.
            if (_disconnectScannerConfirmationPopup == null)
            {
                _disconnectScannerConfirmationPopup = new ConfirmPopupPage(popupContentViewModel, 0);
                _disconnectScannerConfirmationPopup.OnCancelPopup += OnCancelConfirmationPopupAsync;
                _disconnectScannerConfirmationPopup.OnConfirmAction += OnConfirmDisconnectActionPopupAsync;
            }
            else
            {
                _disconnectScannerConfirmationPopup.UpdatePopupContent(popupContentViewModel, 0);
            }

            await ShowConfirmationPopup(_disconnectScannerConfirmationPopup);
        }

        /// <summary>
        /// To be called when the disconnect button is confirmed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnConfirmDisconnectActionPopupAsync(object sender, EventArgs e)
        {
            // The base version is called directly so that only the confirmation is dismissed,
            // without the popup stack check in this class's override.
            await base.DismissConfirmationPopup();
            var popupContentViewModel = new ScannerRefreshPopupViewModel(AppResources.DisconnectingMessage, AppResources.GenericWaitText, AppResources.UpdatingWiFiDescription);
            await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(popupContentViewModel), true);
            // The outcome arrives later through "DisconnectCompleted" or "ScannerDisconnectError",
            // and both end the session.
            _settingsViewModel.DisconnectScanner();
        }

        /// <summary>
        /// Detaches the handlers attached when the reused popups were created.
        /// </summary>
        ~ScannerBaseSettingsPage()
        {
            if (_formatConfirmationPopup != null)
            {
                _formatConfirmationPopup.OnCancelPopup -= OnCancelFormatActionPopupAsync;
                _formatConfirmationPopup.OnConfirmFormatAction -= OnConfirmFormatActionPopupAsync;
            }

            if (_disconnectScannerConfirmationPopup != null)
            {
                _disconnectScannerConfirmationPopup.OnCancelPopup -= OnCancelConfirmationPopupAsync;
                _disconnectScannerConfirmationPopup.OnConfirmAction -= OnConfirmDisconnectActionPopupAsync;
            }
        }
    }
}
