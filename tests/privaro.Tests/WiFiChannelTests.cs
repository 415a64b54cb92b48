using System.Linq;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using privaro.Repository;
using privaro.Utility;
using Xunit;
using static privaro.Constants.Constant;

namespace privaro.Tests
{
    public class WiFiChannelTests
    {
        [Theory]
        [InlineData(Channel.Channel_11, ScannerFrequency.Freq2_4ghz)]
        [InlineData(Channel.Channel_48, ScannerFrequency.Freq5ghz)]
        [InlineData((Channel)36, ScannerFrequency.Freq5ghz)]
        [InlineData(Channel.Channel2_4GHzAutoUnII, ScannerFrequency.Freq2_4ghz)]
        [InlineData(Channel.Channel5GHzAutoUnII, ScannerFrequency.Freq5ghz)]
        [InlineData(Channel.ChannelAuto, ScannerFrequency.Auto)]
        public void FrequencyForChannel_FollowsTheChannelNumber(Channel channel, ScannerFrequency expected)
        {
            Assert.Equal(expected, WiFiSettingsUtils.GetScannerFrequncyForChannel(channel));
        }

        [Theory]
        [InlineData(0, ScannerFrequency.Auto)]
        [InlineData(14, ScannerFrequency.Freq2_4ghz)]
        [InlineData(15, ScannerFrequency.Freq5ghz)]
        [InlineData(141, ScannerFrequency.Auto)]
        public void FrequencyForChannelNumber_HasTwoBands(int channelNumber, ScannerFrequency expected)
        {
            Assert.Equal(expected, WiFiSettingsUtils.GetScannerFrequncyForChannelNumber(channelNumber));
        }

        [Theory]
        [InlineData(Channel.ChannelAuto, true)]
        [InlineData(Channel.Channel2_4GHzAutoUnII, true)]
        [InlineData(Channel.Channel_11, false)]
        public void AutomaticChannels_AreRecognised(Channel channel, bool expected)
        {
            Assert.Equal(expected, WiFiSettingsUtils.IsAutomaticChannel(channel));
        }

        [Theory]
        [InlineData(-50, "ic_signal_3.png")]
        [InlineData(-60, "ic_signal_2.png")]
        [InlineData(-75, "ic_signal_1.png")]
        [InlineData(-76, "ic_poor_signal.png")]
        public void SignalImage_FollowsTheThresholds(int dBm, string expected)
        {
            Assert.Equal(expected, WiFiSettingsUtils.GetWiFiImageBasedOnSignalStrength(dBm));
        }

        // Without a connected scanner only the three automatic channels are known.
        [Theory]
        [InlineData(ScannerFrequency.Freq5ghz, Channel.Channel5GHzAutoUnII)]
        [InlineData(ScannerFrequency.Ch1_5GHzDFS, Channel.ChannelAuto)]
        public void ChannelCache_OffersEachBandsAutomaticChannel(ScannerFrequency frequency, Channel expected)
        {
            var channels = ChannelFrequencyCache.SharedInstance.GetChannelsForFrequency(frequency);

            Assert.Equal(new[] { expected }, channels.Select(info => info.Channel));
        }
    }
}
