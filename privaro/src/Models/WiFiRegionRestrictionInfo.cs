/*
 * Describes which Wi-Fi bands and channel rules apply for one country code. Each constructor sets
 * only some flags, and the rest keep their field defaults.
 */
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Models
{
    public class WiFiRegionRestrictionInfo
    {
        public CountryCode CountryCode;
        public bool Is5GHzSupported;
        public bool Is5GHzOnlyIndoor;
        public bool Is24GHzOnlyIndoor;
        public bool Is24GHzOnlySupported;
        public bool Is5GHzSupportsDFS60;
        /// <summary>
        /// These two default to true and no constructor changes them, while every other flag
        /// defaults to false.
        /// </summary>
        public bool Is24GHzSupported = true;
        public bool IsWiFiSupported = true;

        public WiFiRegionRestrictionInfo()
        {

        }

        /// <summary>
        /// Sets only the 2.4 GHz indoor rule, so 5 GHz stays unsupported.
        /// </summary>
        public WiFiRegionRestrictionInfo(CountryCode countryCode, bool is24GHzOnlyIndoor)
        {
            CountryCode = countryCode;
            Is24GHzOnlyIndoor = is24GHzOnlyIndoor;
        }

        /// <summary>
        /// DFS60 defaults to false when omitted, and the 2.4 GHz indoor flag stays false.
        /// </summary>
        public WiFiRegionRestrictionInfo(CountryCode countryCode, bool is5GHzSupported, bool is5GHzOnlyIndoor, bool is5GHzSupportsDFS60 = false)
        {
            CountryCode = countryCode;
            Is5GHzSupported = is5GHzSupported;
            Is5GHzOnlyIndoor = is5GHzOnlyIndoor;
            Is5GHzSupportsDFS60 = is5GHzSupportsDFS60;
        }

        public WiFiRegionRestrictionInfo(CountryCode countryCode, bool is24GHzOnlyIndoor, bool is5GHzSupported, bool is5GHzOnlyIndoor, bool is5GHzSupportsDFS60 = false)
        {
            CountryCode = countryCode;
            Is24GHzOnlyIndoor = is24GHzOnlyIndoor;
            Is5GHzSupported = is5GHzSupported;
            Is5GHzOnlyIndoor = is5GHzOnlyIndoor;
            Is5GHzSupportsDFS60 = is5GHzSupportsDFS60;
        }
    }
}
