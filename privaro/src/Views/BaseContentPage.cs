/*
 * Base page that ties a page to its view model while it is on screen, showing the view model's
 * error messages as alerts and returning to the first screen when the view model signals a session
 * end. It also shows at most one confirmation popup at a time, stops the hardware back button
 * while a popup is open or a flag is set, and guards button-driven navigation with a per-sender
 * lock. NavigateToInitialScreen clears popups, then modal pages, then the navigation stack.
 */
using System;
using System.Threading.Tasks;
using Plugin.Permissions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using privaro.Constants;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Views
{
    public class BaseContentPage : ContentPage
    {
        /// <summary>
        /// Each page starts with its own view model; the handlers wired in OnAppearing attach to
        /// whichever instance this field holds.
        /// </summary>
        protected BasePageViewModel _viewModel = new BasePageViewModel();
        /// <summary>
        /// When true, OnBackButtonPressed consumes every hardware back press.
        /// </summary>
        protected bool _restrictBackNavigation = false;
        /// <summary>
        /// Has no storage of its own and forwards to the view model, so its value follows whatever
        /// instance _viewModel holds.
        /// </summary>
        protected bool _listenToInternalScannerError
        {
            get
            {
                return _viewModel.ReportScannerError;
            }
            set
            {
                _viewModel.ReportScannerError = value;
            }
        }
        protected bool _isInitialSession = true;

        public BaseContentPage()
        {
            _listenToInternalScannerError = true;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Handlers are attached on appearing and detached on disappearing, so a page that is
            // not visible shows no alerts and triggers no navigation.
            _viewModel.MessageHandler += OnReceiveError;

            _viewModel.RegisterEvents(EndSessionAndNavigateToInitialScreen);
        }

        protected override void OnDisappearing()
        {
            _viewModel.MessageHandler -= OnReceiveError;

            _viewModel.UnregisterEvents(EndSessionAndNavigateToInitialScreen);

            base.OnDisappearing();
        }

        protected async void OnCancelConfirmationPopupAsync(object sender, EventArgs e)
        {
            await DismissConfirmationPopup();
        }

        /// <summary>
        /// Pops only when the first entry of the popup stack is a ConfirmPopupPage; an empty or
        /// missing stack leaves everything unchanged.
        /// </summary>
        protected virtual async Task DismissConfirmationPopup()
        {
            System.Collections.Generic.IReadOnlyList<PopupPage> currentPopupPageStack = PopupNavigation.Instance?.PopupStack;
            if (currentPopupPageStack != null && currentPopupPageStack.Count > 0 &&
               currentPopupPageStack[0] is ConfirmPopupPage)
            {
                await PopupNavigation.Instance.PopAsync();
            }
        }

        /// <summary>
        /// Pushes only when no ConfirmPopupPage is at the first stack entry, so repeated calls do
        /// not stack duplicate confirmations.
        /// </summary>
        protected async Task ShowConfirmationPopup(ConfirmPopupPage confirmPopupPage)
        {
            System.Collections.Generic.IReadOnlyList<PopupPage> currentPopupPageStack = PopupNavigation.Instance?.PopupStack;
            if (currentPopupPageStack == null || currentPopupPageStack.Count <= 0 ||
               !(currentPopupPageStack[0] is ConfirmPopupPage))
            {
                await PopupNavigation.Instance.PushAsync(confirmPopupPage);
            }
        }

        public virtual void PopToPreviousPageAsync(object sender, EventArgs e)
        {
            // The lock on the sender means a second tap made while the pop is still running is
            // ignored, and the lock is released only after the pop completes.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (AppUtils.GetViewStatusAndLockOnce(sender))
                {
                    await Navigation.PopAsync();
                    AppUtils.UnlockView(sender);
                }
            });
        }

        public async Task PopUpNavigationPageAsync()
        {
            await PopupNavigationUtils.SafePopupPageAsync();
        }

        /// <summary>
        /// Disables back hardware button
        /// </summary>
        /// <returns>true if next page transition should be restricted, otherwise false</returns>
        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press, so back is blocked when the flag is set or
            // any popup is open.
            return _restrictBackNavigation || PopupNavigationUtils.IsPopupPresentInStack();
        }

        /// <summary>
        /// Only the two listed statuses show an alert; any other status does nothing. The alert
        /// returns true when the user taps the go-to-settings button.
        /// </summary>
        protected async Task ShowPermissionAlert(Constant.AppPrerequisiteStatus status)
        {
            if (status == Constant.AppPrerequisiteStatus.AppPermissionError)
            {
                bool response = await DisplayAlert(AppResources.PermissionDialogTitle,
                                AppResources.PermissionMessage,
                                AppResources.GoToSettings,
                                AppResources.AlertCancel);
                if (response)
                {
                    CrossPermissions.Current.OpenAppSettings();
                }
            }
            else if (status == Constant.AppPrerequisiteStatus.LocationServiceDisabledError)
            {
                bool response = await DisplayAlert(AppResources.LocationServiceAlertTitle,
                                AppResources.LocationServiceAlertMessage,
                                AppResources.GoToSettings,
                                AppResources.AlertCancel);
                if (response)
                {
                    DeviceUtils.OpenLocationSettings();
                }
            }
        }


        /// <summary>
        /// The tuple holds the title and then the message. Both must be non-empty; the alert is
        /// posted to the main thread, so the event may be raised from any thread.
        /// </summary>
        protected void OnReceiveError(object sender, (string, string) errorInfo)
        {
            if (!string.IsNullOrEmpty(errorInfo.Item1) && !string.IsNullOrEmpty(errorInfo.Item2))
            {
                Device.BeginInvokeOnMainThread(async () =>
                    {
                        await DisplayAlert(errorInfo.Item1, errorInfo.Item2, AppResources.AlertOKButtonTitle);
                    });
            }
        }

        protected async void OpenDeveloperSettings(object sender, EventArgs args)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                await Navigation.PushAsync(new DeveloperSettings());
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Popups go first, then modal pages one at a time, with the count rechecked after each
        /// pop. Finally the main navigation stack returns to its root page without animation.
        /// </summary>
        protected void NavigateToInitialScreen()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await PopupNavigationUtils.SafePopupPageAsync();
                while (Application.Current.MainPage.Navigation.ModalStack.Count > 0)
                {
                    await Application.Current.MainPage.Navigation.PopModalAsync();
                }
                await Application.Current.MainPage.Navigation.PopToRootAsync(false);
            });
        }

        /// <summary>
        /// Passed to RegisterEvents as the session-end callback; the scanner session ends before
        /// navigation starts.
        /// </summary>
        protected void EndSessionAndNavigateToInitialScreen()
        {
            _viewModel.EndScannerConnectedSession();
            NavigateToInitialScreen();
        }

        /// <summary>
        /// Only URLs beginning with "http", which includes https, are cancelled in the WebView and
        /// opened in the system browser. Other schemes load as usual. Exceptions are logged rather
        /// than rethrown, because this method is async void.
        /// </summary>
        protected async void OpenUrlInBrowser(object sender, WebNavigatingEventArgs webViewEventArgs)
        {
            if (webViewEventArgs?.Url != null && webViewEventArgs.Url.StartsWith("http"))
            {
                webViewEventArgs.Cancel = true;
                try
                {
                    await Browser.OpenAsync(new Uri(webViewEventArgs.Url));
                }
                catch (Exception e)
                {
                    LogUtils.Log("BaseContentPage::OpenUrlInBrowser:: Exception : " + e.Message);
                }
            }
        }

        protected void UpdateNavigationBackgroundColor(Color bgColor)
        {
            // Applies only on Android and only when the main page is a NavigationPage; otherwise
            // the call does nothing.
            if (Device.RuntimePlatform == Device.Android &&
                       Application.Current.MainPage is NavigationPage navigationPage)
            {
                navigationPage.BackgroundColor = bgColor;
            }
        }
    }
}
