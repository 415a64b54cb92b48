/*
 * Declares looking up Wi-Fi region restriction info for a country code.
 */
using privaro.Models;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Repository
{
    public interface IWiFiRegionRestrictionRepo
    {
        WiFiRegionRestrictionInfo GetWiFiRegionRestrictionForRegion(CountryCode countryCode);
    }
}
