/*
 * Declares reading Wi-Fi channel details and changing the channel together with restrictions; the
 * channel is nullable, so callers may pass none.
 */
using System;
namespace privaro.Repository
{
    public interface IWifiInfoRepo
    {
        void GetWifiChannelDetail();

        void ChangeWifiChannelAndRestrictions(System.Nullable<Brimeto.Brasatec.Interfaces.WifiConfiguration.Channel> channel,
                                              privaro.Models.WiFiRestrictionInfo restrictionInfo);
    }
}
