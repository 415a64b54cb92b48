using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading.Tasks;
using Android;
using Brimeto.Brasatec.Connection;
using AndroidHost;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using privaro.Constants;
using privaro.Core;
using privaro.DomainUseCase;
using privaro.Droid;
using privaro.Droid.Tests;
using privaro.Interfaces;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;
using privaro.ViewModels;
using privaro.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace privaro.Phone.Tests
{
    /// <summary>
    /// The app on the host phone, begun behind the licence check as the scanner tests begin: the
    /// test's driver loader reports a valid licence and loads the driver with no licence. The user
    /// has agreed to the EULA and signed in before (which chooses the scanner over its Wi-Fi).
    /// The app's sensor and its repositories are one for the process, so these run one at a time.
    /// </summary>
    public class LicensedAppTests
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        // A Wi-Fi restart of the scanner: the app waits 10 s before it joins the network again, 10 s
        // for the network to settle and 7 s for the scanner's link.
        static readonly TimeSpan ReconnectionTimeout = TimeSpan.FromSeconds(60);

        static readonly ResourceManager Resources = new ResourceManager("privaro.Resource.AppResources", typeof(App).Assembly);

        sealed class LicensedDriverLoader : IDriverLoader
        {
            public bool CreateV1Licensing() => false;

            public void LoadTornadoDriver()
            {
            }

            public string GetHostSerialNumber() => Android.OS.Build.Serial;

            public Task<Tuple<bool, string>> DownloadV2License(TIDAuthenticationResult authenticationResult) => Task.FromResult(Tuple.Create(false, "not asked"));

            public bool IsLicenseExpired() => false;

            public bool LoadTornadoDriverV2()
            {
                var driver = (DriverBase)Activator.CreateInstance(typeof(XSeriesDriver), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { null }, null);
                SensorController.Instance.RegisterForSensorChanges(driver.CreateSensor());
                return true;
            }
        }

        /// <summary>
        /// Runs the test on the licensed phone; afterwards the app ends its scanner session and
        /// disconnects, as it does when the user disconnects.
        /// </summary>
        static void OnLicensedPhone(Action<AndroidHost.Phone> test, Action before = null)
        {
            DependencyService.Register<IDriverLoader, LicensedDriverLoader>();
            Phones.OnPhone(null, phone =>
            {
                try
                {
                    test(phone);
                }
                finally
                {
                    new ScannerSessionUseCase().EndScannerConnectedSession();
                    if (SensorController.Instance.IsConnectedToScanner)
                    {
                        new ConnectionUseCase().Disconnect();
                    }
                }
            }, () =>
            {
                AppTutorialUtils.MarkEULACompleted();
                Preferences.Set(Constant.ConnectHardware, true);
                before?.Invoke();
            });
        }

        /// <summary>Joins the scanner's network and connects as the app's connection page does for a new scanner.</summary>
        static void Connect(AndroidHost.Phone phone)
        {
            Assert.True(StandInDevice.TryJoin(phone.Scanner.WifiSsid, null));
            var connection = new ScannerConnectViewModel(Constant.ConnectionViewMode.NewScannerMode);
            var connected = new TaskCompletionSource<bool>();
            connection.NewScannerConnectionHandler = status => connected.TrySetResult(status);
            Assert.True(connection.InitializeTornadoWithV2License());

            connection.ConnectToNewScanner();

            Assert.True(phone.PumpUntil(_ => connected.Task.IsCompleted, Timeout) && connected.Task.Result, phone.Screen.Text);
        }

        static void TapWhenShown(AndroidHost.Phone phone, string text)
        {
            Assert.True(phone.PumpUntil(screen => screen.Items.Any(item => item.Text.EndsWith(text, StringComparison.Ordinal)), Timeout), phone.Screen.Text);
            Assert.Null(phone.Tap(Phones.Find(phone.Screen, text)));
        }

        [Fact]
        public void OnboardingsWifiSettingsJoinTheScannersNetworkAndTheAppConnectsWithThePhonesRegion()
        {
            OnLicensedPhone(phone =>
            {
                TapWhenShown(phone, "ic_chevron_right.png");
                TapWhenShown(phone, Resources.GetString("Skip"));
                TapWhenShown(phone, Resources.GetString("WiFiSettings"));

                TapWhenShown(phone, "[network] " + phone.Scanner.WifiSsid);
                phone.Back();

                Assert.True(phone.PumpUntil(screen => screen.Page is ScannerConnectPage, Timeout), phone.Screen.Text);
                Assert.True(phone.PumpUntil(screen => screen.Page is AllProjectsPage, ReconnectionTimeout), phone.Screen.Text);
                Assert.Equal(CountryCode.US, phone.Scanner.WifiCountryCode);
            });
        }

        [Fact]
        public void AChannelUpdateTakesThePhoneOffTheScannersNetworkAndEndsReconnected()
        {
            OnLicensedPhone(phone =>
            {
                Connect(phone);

                new WifiInfoUseCase().ChangeWiFiChannelAndRestriction(new ChannelInfo(Channel.Channel_11), new WiFiRestrictionInfo { CountryCode = CountryCode.US });

                Assert.True(phone.PumpUntil(screen => screen.Popup is ReconnectionPage, Timeout), phone.Screen.Text);
                Assert.Null(StandInDevice.ConnectedSsid);
                Assert.True(phone.PumpUntil(screen => screen.Popup == null && SensorController.Instance.IsConnectedToScanner, ReconnectionTimeout), phone.Screen.Text);
                Assert.Equal(phone.Scanner.WifiSsid, StandInDevice.ConnectedSsid);
                Assert.Equal(Channel.Channel_11, phone.Scanner.WifiChannel);
            });
        }

        [Fact]
        public void ThePhonesWifiTurnedOffEndsTheLinkAndTheAppConnectsOnceThePhoneIsBackOnTheScannersNetwork()
        {
            OnLicensedPhone(phone =>
            {
                Connect(phone);
                phone.Home();
                TapWhenShown(phone, "Settings: Wi-Fi");
                TapWhenShown(phone, "[switch] Wi-Fi on");

                Assert.True(phone.PumpUntil(_ => SensorController.Instance.Sensor.ConnectionState == ConnectionState.ConnectionLost, Timeout));
                phone.Back();
                TapWhenShown(phone, "[app] " + typeof(MainActivity).GetCustomAttribute<Android.App.ActivityAttribute>().Label);
                Assert.True(phone.PumpUntil(screen => screen.Text.Contains(Resources.GetString("WiFiNotEnabledTitle")), Timeout), phone.Screen.Text);

                TapWhenShown(phone, Resources.GetString("WiFiSettings"));
                TapWhenShown(phone, "[switch] Wi-Fi off");
                TapWhenShown(phone, "[network] " + phone.Scanner.WifiSsid);
                phone.Back();

                Assert.True(phone.PumpUntil(screen => screen.Popup == null && SensorController.Instance.IsConnectedToScanner, Timeout), phone.Screen.Text);
            });
        }

        [Fact]
        public void WifiTurnedOffAndOnAgainWithTheAppInFrontRejoinsTheScannerWithoutLeavingTheApp()
        {
            OnLicensedPhone(phone =>
            {
                Connect(phone);
                StandInDevice.WifiEnabled = false;
                StandInDevice.SetConnectedSsid(null);
                Assert.True(phone.PumpUntil(screen => screen.Text.Contains(Resources.GetString("WiFiNotEnabledTitle")), Timeout), phone.Screen.Text);

                StandInDevice.WifiEnabled = true;
                Assert.True(StandInDevice.TryJoin(phone.Scanner.WifiSsid, null));

                Assert.True(phone.PumpUntil(screen => screen.Popup == null && SensorController.Instance.IsConnectedToScanner, Timeout), phone.Screen.Text);
            });
        }

        [Fact]
        public void AllProjectsShowsItsNoDataViewUntilAProjectIsCreated()
        {
            OnLicensedPhone(phone =>
            {
                var noProjects = Resources.GetString("NoProjectsTitle");
                Connect(phone);
                var page = new AllProjectsPage();
                Application.Current.MainPage.Navigation.PushAsync(page);
                Assert.True(phone.PumpUntil(screen => screen.Page is AllProjectsPage && screen.Items.Any(item => item.Text == noProjects), Timeout), phone.Screen.Text);

                TapWhenShown(phone, "[tap] " + Resources.GetString("NewText"));
                Assert.True(phone.PumpUntil(screen => screen.Page is CreateNewProjectPage, Timeout), phone.Screen.Text);
                Assert.Null(phone.Type(Phones.Find(phone.Screen, "[entry] (" + Resources.GetString("ProjectName") + ")"), "Site"));
                TapWhenShown(phone, Resources.GetString("CreateProject"));
                Assert.True(phone.PumpUntil(screen => screen.Page is ProjectScanListPage, Timeout), phone.Screen.Text);
                phone.Back();

                Assert.True(phone.PumpUntil(screen => screen.Page is AllProjectsPage && screen.Items.Any(item => item.Text.StartsWith("[row] Site")), Timeout), phone.Screen.Text);
                Assert.DoesNotContain(phone.Screen.Items, item => item.Text == noProjects);

                // A project deleted elsewhere can't be opened, and the list takes the next tap.
                var projects = ((Grid)page.Content).Children.OfType<ListView>().Single();
                var site = projects.ItemsSource.Cast<ProjectInformation>().Single().folderInfo;
                new ManageScanFileUseCase().DeleteScanData(site);
                Assert.True(phone.PumpUntil(_ => TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject(site.Name) == null, Timeout));
                Assert.Null(phone.Tap(phone.Screen.Items.ToList().FindIndex(item => item.Text.StartsWith("[row] Site")) + 1));
                Assert.True(projects.IsEnabled);
                Assert.Null(projects.SelectedItem);
            });
        }

        [Fact]
        public void AFormatThatFailsShowsItsErrorWithTheProgressGone()
        {
            OnLicensedPhone(phone =>
            {
                Connect(phone);
                phone.Scanner.CardReadOnly = true;
                Application.Current.MainPage.Navigation.PushAsync(new SettingsPage());
                TapWhenShown(phone, "[button] " + Resources.GetString("Format"));
                Assert.True(phone.PumpUntil(screen => screen.Popup is FormatConfirmPopupPage, Timeout), phone.Screen.Text);
                TapWhenShown(phone, "[button] " + Resources.GetString("Format"));

                Assert.True(phone.PumpUntil(screen => screen.Alert?.Message == Resources.GetString("ErrorWhileFormatingSDCard"), Timeout), phone.Screen.Text);
                Assert.Null(phone.Screen.Popup);
            });
        }

        [Fact]
        public void AScanRunningWithTheAppAtHomeShowsItsNotificationWhosePausePausesTheScanner()
        {
            OnLicensedPhone(phone =>
            {
                phone.Scanner.TimeScale = 0.2;
                Connect(phone);
                new ScanningUseCase().StartScanWithParam("Site");
                Assert.True(phone.PumpUntil(_ => phone.Scanner.ScanState == ScanState.Scanning, Timeout));

                phone.Home();

                TapWhenShown(phone, "[notification button] " + Constant.NotificationScanPause);
                Assert.True(phone.PumpUntil(_ => phone.Scanner.ScanState == ScanState.Suspended, Timeout), phone.Screen.Text);
            });
        }

        [Fact]
        public void SendingTheLogsRightAfterAFirstStartShowsTheMailWithItsRecipientSubjectAndLogInTheChooser()
        {
            OnLicensedPhone(phone =>
            {
                new DeveloperSettingsViewModel(null) { FeedbackEmailID = "support@example.com" }.SendLogsCommand.Execute(null);

                Assert.True(phone.PumpUntil(screen => screen.Text.Contains("To: support@example.com"), Timeout), phone.Screen.Text);
                Assert.Contains("Subject: Application Logs", phone.Screen.Text);
                Assert.Contains("Attachments: " + Path.GetFileName(LogUtils.GetLogFilePath()), phone.Screen.Text);
            });
        }

        [Fact]
        public void AnAppStartUploadsWhatAnEarlierRunLeftInTheCacheToTheAnalyticsService()
        {
            const string earlierEvent = "{\"EventName\":\"LEFT_BY_AN_EARLIER_RUN\"}";
            OnLicensedPhoneWithAnalytics(phone =>
            {
                Assert.True(phone.PumpUntil(_ => Uploads.Any(file => File.ReadAllText(file).Contains(earlierEvent)), Timeout));
            }, () =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(AnalyticsCache));
                File.WriteAllText(AnalyticsCache, earlierEvent + Environment.NewLine);
            });
        }

        [Fact]
        public void TheScheduledUploadSendsTheCacheOnceThePhoneIsOnANetwork()
        {
            OnLicensedPhoneWithAnalytics(phone =>
            {
                Assert.True(phone.PumpUntil(_ => File.Exists(AnalyticsCache), Timeout));
                phone.Pump(TimeSpan.FromSeconds(2));
                Assert.Empty(Uploads);

                Assert.True(StandInDevice.TryJoin(phone.Scanner.WifiSsid, null));

                Assert.True(phone.PumpUntil(_ => Uploads.Any(), Timeout));
            });
        }

        static string AnalyticsCache => Path.Combine(StandInDevice.DataFolder, "local", "TELVITRO_Analytics", "TELVITROLogs.txt");

        static string[] Uploads => Directory.GetFiles(Path.Combine(StandInDevice.DataFolder, "analytics"));

        /// <summary>
        /// Runs the test on the licensed phone with the analytics service where the app's
        /// configuration names it (port 5080), and reachable.
        /// </summary>
        static void OnLicensedPhoneWithAnalytics(Action<AndroidHost.Phone> test, Action before = null)
        {
            try
            {
                OnLicensedPhone(test, () =>
                {
                    Environment.SetEnvironmentVariable("PRIVARO_ANALYTICS_PORT", "5080");
                    Environment.SetEnvironmentVariable("PRIVARO_REACHABILITY_HOST", "127.0.0.1:5080");
                    before?.Invoke();
                });
            }
            finally
            {
                Environment.SetEnvironmentVariable("PRIVARO_REACHABILITY_HOST", null);
            }
        }
    }
}
