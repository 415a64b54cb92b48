/*
 * Runs the sign-in screen. LoginCommand checks app prerequisites, then authenticates on a
 * background task; under V2 licensing a successful sign-in moves on to a license download reported
 * through OnLicenseDownloadComplete, otherwise the result goes out through
 * OnAuthenticationResultReceived. Unmet prerequisites raise OnPermissionNotAvailable instead.
 * LoginUIMode is the state that drives the busy flag and status text: its setter maps each mode to
 * IsSignupInProgress and StatusMessage.
 */
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using static privaro.Constants.Constant;

namespace privaro.ViewModels
{
    public class LoginViewModel : BaseViewModel
    {
        private readonly UserAuthenticationUseCase _authenticationUseCase = new UserAuthenticationUseCase();
        private readonly AppPermissionUseCase _permissionUseCase = new AppPermissionUseCase();
        private readonly LicensingUsecase _licensingUsecase = new LicensingUsecase();
        private string _statusMessage = AppResources.SigninMessage;

        private LoginUIMode _loginUIMode;
        private bool _isSignupInProgress;

        public ICommand LoginCommand { get; private set; }

        public ICommand CreateAccountCommand { get; private set; }

        public event EventHandler<UserAuthenticationResult> OnAuthenticationResultReceived;

        public event EventHandler<(bool isSuccessfullyFinished, string message)> OnLicenseDownloadComplete;

        public event EventHandler<AppPrerequisiteStatus> OnPermissionNotAvailable;

        public event EventHandler<(string title, string message)> OnReceiveError;

        /// <summary>
        /// Gets or sets the login UI mode
        /// </summary>
        /// <value>LoginUIMode</value>
        public LoginUIMode LoginUIMode
        {
            get { return _loginUIMode; }
            set
            {
                _loginUIMode = value;
                // No change is raised for LoginUIMode itself; bound properties update through
                // UpdateUIBasedOnLoginUIMode.
                UpdateUIBasedOnLoginUIMode(_loginUIMode);
            }
        }

        /// <summary>
        /// Gets the name of the application.
        /// </summary>
        /// <value>The name of the application.</value>
        public string AppName
        {
            get { return AppInfo.Name; }
        }

        public bool IsSiginRequired
        {
            // Has no field; it is the inverse of IsSignupInProgress and is notified from that
            // property's setter.
            get => !IsSignupInProgress;
        }

        public bool IsSignupInProgress
        {
            get => _isSignupInProgress;
            set
            {
                _isSignupInProgress = value;
                OnPropertyChanged(nameof(IsSignupInProgress));
                OnPropertyChanged(nameof(IsSiginRequired));
            }
        }

        /// <summary>
        /// Gets or sets the status message.
        /// </summary>
        /// <value>The status message.</value>
        public string StatusMessage
        {
            get => _statusMessage;
            set
            {
                _statusMessage = value;
                OnPropertyChanged(nameof(StatusMessage));
            }
        }

        public string AppVersion
        {
            get => AppUtils.GetAppVersionWithBuildNumber();
        }

        #region CONSTRUCTORS

        public LoginViewModel()
        {
            LoginCommand = new Command(OnLogin);
            CreateAccountCommand = new Command(CreateAccount);
            // Login falls to the default branch, so the page starts with IsSignupInProgress false.
            LoginUIMode = LoginUIMode.Login;
            // Every construction stores true under ConnectHardware, the key
            // DeveloperSettingsViewModel reads, so the hardware connection setting starts enabled.
            Preferences.Set("ConnectHardware", true);
        }
        #endregion
        #region METHODS

        private void UpdateUIBasedOnLoginUIMode(LoginUIMode loginMode)
        {
            switch (loginMode)
            {
                case LoginUIMode.LoginInProgress:
                case LoginUIMode.LicenseDownload:
                    IsSignupInProgress = true;

                    // The property equals loginMode here: LicenseDownload shows the downloading
                    // text and LoginInProgress the sign-in text.
                    StatusMessage = LoginUIMode == LoginUIMode.LicenseDownload ? AppResources.DownloadingLicense : AppResources.SigninMessage;
                    break;
                default:
                    IsSignupInProgress = false;
                    break;
            }
        }


        /// <summary>
        /// async void so it fits the Action that Command expects; PerformLogin holds the logic.
        /// </summary>
        private async void OnLogin()
        {
            await PerformLogin();
        }

        private async Task PerformLogin()
        {
            AppPrerequisiteStatus prerequesiteStatus = await CheckAppPrerequesiteStatus();

            if (prerequesiteStatus == AppPrerequisiteStatus.Statisfied)
            {
                // Logging is initialized only once prerequisites are met, just before sign-in
                // starts.
                LogUtils.InitializeLogging();
                // Set on the calling thread before the background task starts, so the busy state
                // is applied first.
                LoginUIMode = LoginUIMode.LoginInProgress;

                // Authentication and license download run on a thread-pool thread, so the events
                // raised inside are invoked off the main thread and handlers that touch the UI
                // must switch back themselves.
                await Task.Run(async () =>
                {
                    var result = await _authenticationUseCase.GetLoginAuthenticationResult();

                    if (App.CurrentLicensing == LicensingType.V2Licensing)
                    {
                        // result may be null; a null or failed result is passed to
                        // OnAuthenticationResultReceived unchanged.
                        if (result?.IsSuccess == true)
                        {
                            // The mode change updates bound properties, so it is posted to the
                            // main thread; it is queued, not awaited, so the download may begin
                            // before the text changes.
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                LoginUIMode = LoginUIMode.LicenseDownload;
                            });

                            await DownloadTPSDKLicense(result);
                        }
                        else
                        {
                            // Under V2 licensing this event fires only for failures; success is
                            // reported through OnLicenseDownloadComplete.
                            OnAuthenticationResultReceived?.Invoke(this, result);
                        }
                    }
                    else
                    {
                        OnAuthenticationResultReceived?.Invoke(this, result);
                    }


                });
            }
            else
            {
                OnPermissionNotAvailable?.Invoke(this, prerequesiteStatus);
            }
        }

        private async void CreateAccount()
        {
            // Starts account creation through the authentication use case without changing
            // LoginUIMode.
            await _authenticationUseCase.InitiateCreateAccount();
        }

        private async Task DownloadTPSDKLicense(TIDAuthenticationResult authResult)
        {
            Tuple<bool, string> licenseDowloadResult = await _licensingUsecase.DownloadV2Licesensing(authResult);
            // A null result raises no event and leaves LoginUIMode at LicenseDownload.
            if (licenseDowloadResult != null)
            {
                OnLicenseDownloadComplete?.Invoke(this, (licenseDowloadResult.Item1, licenseDowloadResult.Item2));
            }
        }

        /// <summary>
        /// Public so the page can check prerequisites on its own; PerformLogin also calls it before
        /// each sign-in.
        /// </summary>
        public async Task<AppPrerequisiteStatus> CheckAppPrerequesiteStatus()
        {
            AppPrerequisiteStatus prerequesiteStatus = await _permissionUseCase.GetAppPrerequesiteStatus();
            return prerequesiteStatus;
        }       
        #endregion
    }
}
