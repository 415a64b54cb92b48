using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using privaro.Core;
using privaro.EventArguments;
using privaro.Models;
using privaro.Repository;
using Xamarin.Forms;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class WifiTests
    {
        private readonly ScannerFixture _scanner;

        public WifiTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void WifiSettings_AreChanged_AndTheLinkDropsAndReturns()
        {
            // Through the repository: WifiInfoUseCase also needs the phone's Wi-Fi manager (the Android head's).
            var wifi = WifiInfoRepo.SharedInstance;
            var changed = new TaskCompletionSource<ScannerEventStatus>();
            var fetched = new TaskCompletionSource<WifiSettingInfo>();
            var states = new List<ConnectionState>();
            System.EventHandler<ConnectionState> record = (s, state) => { lock (states) states.Add(state); };
            MessagingCenter.Subscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel", (r, e) => changed.TrySetResult(e));
            MessagingCenter.Subscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete", (r, e) => fetched.TrySetResult(e));
            SensorController.Instance.ConnectionStateChanged += record;
            try
            {
                wifi.ChangeWifiChannelAndRestrictions(Channel.Channel_11, new WiFiRestrictionInfo { CountryCode = CountryCode.USA });

                Assert.True(changed.Task.Wait(ScannerFixture.Timeout));
                Assert.True(changed.Task.Result.status);
                Assert.True(SpinWait.SpinUntil(() => { lock (states) return states.Count >= 2; }, ScannerFixture.Timeout));
                Assert.Equal(new[] { ConnectionState.ConnectionLost, ConnectionState.Connected }, states.ToArray());
                wifi.GetWifiChannelDetail();
                Assert.True(fetched.Task.Wait(ScannerFixture.Timeout));
                Assert.Equal(11, fetched.Task.Result.AppliedChannelNumber);
                Assert.Equal(CountryCode.USA, fetched.Task.Result.CurrentCountryCode);
                Assert.True(TPSDKWiFiRegionRestrictionRepo.SharedInstance.GetCurrentWiFiRestrictionChannel(CountryCode.USA).Is5GHzSupported);
            }
            finally
            {
                SensorController.Instance.ConnectionStateChanged -= record;
                MessagingCenter.Unsubscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel");
                MessagingCenter.Unsubscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete");
            }
        }
    }
}
