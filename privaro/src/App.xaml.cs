/*
 * Builds the app's analytics context and chooses the first page at startup, then tracks whether
 * the app is in the foreground. The constructor sets up analytics before choosing a page: the
 * license agreement page until it is accepted, then login if licensing has expired, the scanner
 * connection history once onboarding is done, or the start page otherwise. Sleep and resume update
 * a static flag and raise static events only on Android, while OnStart sets the flag on every
 * platform.
 */
using System;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;
using privaro.Views;
using System.Net.Http;
using LorbeVio;
using LorbeVio.Http;
using LorbeVio.Interface;
using Xamarin.Forms;

namespace privaro
{
    public partial class App : Application
    {
        public AnalyticsContext Context;

        /// <summary>
        /// Static, so other code can read foreground state without an App reference; it stays false
        /// until OnStart runs.
        /// </summary>
        public static bool IsAppInForeground = false;

        public static EventHandler IsInForeground { get; set; }

        public static EventHandler IsInBackground { get; set; }

        public App(IDeviceEventTracker tracker)
        {
            InitializeComponent();

            ConfigureLorbeVio(tracker);

            if (!AppTutorialUtils.IsEULACompleted())
            {
                MainPage = new NavigationPage(new EULAPage());
            }
            else
            {
                // License expiry is checked before onboarding, so an expired license sends even
                // onboarded users to login.
                if (InitDriverUseCase.IsTPSDKLicensingExpired())
                {
                    MainPage = new NavigationPage(new LoginPage());
                }
                else if (AppTutorialUtils.IsInitialOnboardingCompleted())
                {
                    MainPage = new NavigationPage(new ScannerConnectPage(privaro.Constants.Constant.ConnectionViewMode.ConnectionHistoryMode));
                }
                else
                {
                    MainPage = new NavigationPage(new SonicStartPage());
                }
            }

        }

        protected override void OnStart()
        {
            // Handle when your app starts
            IsAppInForeground = true;
        }

        protected override void OnSleep()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // Handle when your app goes in background
                IsAppInForeground = false;
                // The flag is cleared before subscribers are notified, so handlers already see the
                // background state.
                IsInBackground?.Invoke(this, EventArgs.Empty);
            }
        }

        protected override void OnResume()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                // Handle when your app resumes
                IsInForeground?.Invoke(this, EventArgs.Empty);
                // Unlike OnSleep, subscribers run before the flag is set back to true, so during
                // the event the flag still reads false.
                IsAppInForeground = true;
            }
        }

        void ConfigureLorbeVio(IDeviceEventTracker tracker)
        {
            IAnalyticsSyncClient syncClient = new AnalyticsSyncClient(TELVITROConfiguration.AppServiceURL,
                                                                      TELVITROConfiguration.APIKey, TELVITROConfiguration.AppName,
                                                                      new TELVITROHttpClient(TELVITROConfiguration.AppName));

            IFileCache fileCache = new FileCache();

            // The sync interval comes from the shared repository when the app is constructed, not
            // from TELVITROConfiguration.
            Context = new AnalyticsContext(fileCache, syncClient, tracker, LorbeVioRepo.SharedInstance.GetSyncInterval());
        }
    }
}
