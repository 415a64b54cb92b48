using System;
using System.Linq;
using System.Resources;
using AndroidHost;
using privaro;
using privaro.Droid;
using privaro.Interfaces;
using privaro.TID;
using privaro.Utility;
using privaro.Views;
using Xamarin.Forms;
using Xunit;

namespace privaro.Droid.Tests
{
    [CollectionDefinition("Phone", DisableParallelization = true)]
    public class PhoneCollection
    {
    }

    /// <summary>
    /// The app started as Android starts it, through MainActivity on the host phone. Xamarin.Forms'
    /// state is process-wide, so these run one at a time, each with its own data folder and UI thread.
    /// </summary>
    [Collection("Phone")]
    public class MainActivityTests
    {
        static readonly TimeSpan Timeout = TimeSpan.FromSeconds(20);

        static readonly ResourceManager Resources = new ResourceManager("privaro.Resource.AppResources", typeof(App).Assembly);

        [Fact]
        public void FreshStartShowsEulaAndAgreeingGoesToLogin()
        {
            Phones.OnPhone(null, phone =>
            {
                Assert.True(phone.PumpUntil(screen => screen.Page is EULAPage, Timeout), phone.Screen.Text);
                Assert.Null(phone.Tap(Phones.Find(phone.Screen, Resources.GetString("AgreeText"))));
                Assert.True(phone.PumpUntil(screen => screen.Page is LoginPage, Timeout), phone.Screen.Text);
            });
        }

        [Fact]
        public void BackFromLoginAfterAgreeingClosesTheAppInsteadOfReturningToEula()
        {
            Phones.OnPhone(null, phone =>
            {
                Assert.True(phone.PumpUntil(screen => screen.Page is EULAPage, Timeout), phone.Screen.Text);
                phone.Tap(Phones.Find(phone.Screen, Resources.GetString("AgreeText")));
                Assert.True(phone.PumpUntil(screen => screen.Page is LoginPage, Timeout), phone.Screen.Text);
                phone.Back();
                phone.Pump(TimeSpan.FromMilliseconds(200));
                Assert.True(phone.Closed, phone.Read().Text);
            });
        }

        [Fact]
        public void StartWithEulaAcceptedShowsLoginWhileNoLicenceIsStored()
        {
            Phones.OnPhone(null, phone =>
            {
                Assert.True(phone.PumpUntil(screen => screen.Page is LoginPage, Timeout), phone.Screen.Text);
            }, AppTutorialUtils.MarkEULACompleted);
        }

        [Fact]
        public void EveryDependencyServiceInterfaceTheAppCallsResolvesToTheAndroidHead()
        {
            Phones.OnPhone(null, phone =>
            {
                var interfaces = new[]
                {
                    typeof(IAudioManager), typeof(ICloseApplication), typeof(IDeviceSettingsHelper), typeof(IDriverLoader),
                    typeof(IEmailHelper), typeof(IFileHelper), typeof(IForegroundServiceHelper), typeof(ILocalize),
                    typeof(INotificationManager), typeof(ITIDAuthenticator), typeof(IWiFiConnectionManager)
                };
                var get = typeof(Xamarin.Forms.DependencyService).GetMethods().Single(m => m.Name == "Get" && m.GetParameters().Length == 1);
                var unresolved = interfaces.Where(type => get.MakeGenericMethod(type).Invoke(null, new object[] { DependencyFetchTarget.GlobalInstance })?.GetType().Assembly != typeof(MainActivity).Assembly);
                Assert.Empty(unresolved);
            });
        }

        /// <summary>
        /// Only a user who signs in reaches the licence download, which the licence server refuses;
        /// either way the Login page stays, with an error alert.
        /// </summary>
        [Theory]
        [InlineData("surveyor@example.com", true)]
        [InlineData(null, false)]
        public void SigningInOnLoginEndsInAnErrorAlertOnLogin(string user, bool licenceRefused)
        {
            Phones.OnPhone(user, phone =>
            {
                Assert.True(phone.PumpUntil(screen => screen.Page is LoginPage, Timeout), phone.Screen.Text);
                Assert.Null(phone.Tap(Phones.Find(phone.Screen, Resources.GetString("SignIn"))));
                Assert.True(phone.PumpUntil(screen => screen.Alert != null, Timeout), phone.Screen.Text);
                Assert.IsType<LoginPage>(phone.Screen.Page);
                Assert.Equal(licenceRefused, phone.Screen.Alert.Message == Resources.GetString("DownloadLicenseError"));
            }, AppTutorialUtils.MarkEULACompleted);
        }
    }
}
