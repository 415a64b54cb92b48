/*
 * Bundles applied Wi-Fi settings with the country code and channel number, and derives display
 * text and a frequency band from the channel.
 */
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Models
{
    public class WifiSettingInfo
    {
        public WifiSettings WifiSettings;
        public CountryCode CurrentCountryCode;
        public int AppliedChannelNumber;
        public string AppliedFrequencyBand;
        public string AppliedChannelText => IsValidChannelNumberAvailable ? $"Channel {AppliedChannelNumber}" : string.Empty;
        /// <summary>
        /// A negative channel counts as unavailable. For example, -1 gives empty channel text and
        /// band, while 6 gives "Channel 6".
        /// </summary>
        public bool IsValidChannelNumberAvailable => AppliedChannelNumber >= 0;

        public WifiSettingInfo(WifiSettings wifiSettings, int channelNumber, CountryCode countryCode)
        {
            CurrentCountryCode = countryCode;
            WifiSettings = wifiSettings;
            AppliedChannelNumber = channelNumber;
            // The band is looked up from the channel number and turned into its enum description
            // text.
            AppliedFrequencyBand = IsValidChannelNumberAvailable ? 
                                   Utility.AppUtils.GetEnumDescription(Utility.WiFiSettingsUtils.GetScannerFrequncyForChannelNumber(channelNumber)): 
                                   string.Empty;
        }
    }
}
