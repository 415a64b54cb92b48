/*
 * Wi-Fi restriction values, each nullable and starting as null until assigned.
 */
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Models
{
    public class WiFiRestrictionInfo
    {
        public bool? IndoorChannelOnly;
        public bool? UseDFSChannel;
        public CountryCode? CountryCode = null;

        public WiFiRestrictionInfo()
        {
        }
    }
}
