/*
 * Xamarin.Forms login page code-behind that creates a LoginViewModel, makes it the binding context
 * and subscribes to four of its events. Each handler moves its work onto the main thread, then
 * either replaces the application's main page or shows an alert. On failure, the handlers first
 * set the view model's LoginUIMode back to Login. A finalizer removes the subscriptions.
 */
using System;
using Xamarin.Forms;
using privaro.ViewModels;
using privaro.Resource;
using privaro.Models;
using privaro.Constants;
using Xamarin.Forms.Xaml;
using privaro.Utility;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : BaseContentPage
    {
        /// <summary>
        /// Held in a field so the finalizer can unsubscribe from the same instance.
        /// </summary>
        LoginViewModel _loginViewModel;
        public LoginPage()
        {
            InitializeComponent();

            _loginViewModel = new LoginViewModel();
            BindingContext = _loginViewModel;

            _loginViewModel.OnAuthenticationResultReceived += OnAuthenticationResultReceived;
            _loginViewModel.OnLicenseDownloadComplete += OnLicenseDownloadComplete;
            _loginViewModel.OnPermissionNotAvailable += OnPermissionNotAvailable;
            _loginViewModel.OnReceiveError += OnReceiveGenericError;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
        }

        void OnReceiveGenericError(object sender, (string title, string error) errorInfo)
        {
            // Alerts and page changes are posted to the main thread, so the view model may raise
            // these events from any thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await DisplayAlert(errorInfo.title, errorInfo.error, AppResources.Dismiss);
            });
        }

        void OnPermissionNotAvailable(object sender, Constant.AppPrerequisiteStatus status)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // The status is passed unchanged to ShowPermissionAlert, which picks what to show.
                await ShowPermissionAlert(status);
            });
        }

        void OnAuthenticationResultReceived(object sender, UserAuthenticationResult result)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (result.IsSuccess)
                {
                    NavigateToNextPage();
                }
                else
                {
                    // The form returns to Login mode before the alert. The alert shows the
                    // result's message, or LoginFailedMessage when that message is null or empty.
                    _loginViewModel.LoginUIMode = Constant.LoginUIMode.Login;
                    if (!(result?.IsCancelled ?? false)) //Do not show if user cancelled login from app side
                        await DisplayAlert(AppResources.Error, string.IsNullOrEmpty(result?.Message) ? AppResources.LoginFailedMessage : result.Message, AppResources.Dismiss);
                }
            });
        }

        void OnLicenseDownloadComplete(object sender,(bool isSuccess, string message) downloadResult)
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                // Success navigates exactly as a login success does. On failure the event's
                // message is ignored and the fixed DownloadLicenseError text is shown.
                if (downloadResult.isSuccess)
                {
                    NavigateToNextPage();
                }
                else
                {
                    _loginViewModel.LoginUIMode = Constant.LoginUIMode.Login;
                    await DisplayAlert(AppResources.Error, AppResources.DownloadLicenseError, AppResources.Dismiss);
                }
            });
        }

        public void NavigateToNextPage()
        {
            // Replacing MainPage leaves no way back to the login page. Finished onboarding opens
            // the connection history screen; otherwise SonicStartPage opens. Each is wrapped in a
            // NavigationPage.
            Application.Current.MainPage = AppTutorialUtils.IsInitialOnboardingCompleted() ?
                                            new NavigationPage(new ScannerConnectPage(Constant.ConnectionViewMode.ConnectionHistoryMode)) :
                                            new NavigationPage(new SonicStartPage());
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the page, so the subscriptions stay
        /// active until then.
        /// </summary>
        ~LoginPage()
        {
            if (_loginViewModel != null)
            {
                _loginViewModel.OnAuthenticationResultReceived -= OnAuthenticationResultReceived;
                _loginViewModel.OnLicenseDownloadComplete -= OnLicenseDownloadComplete;
                _loginViewModel.OnPermissionNotAvailable -= OnPermissionNotAvailable;
                _loginViewModel.OnReceiveError -= OnReceiveGenericError;
            }
        }
    }
}
