/*
 * Returns the Wi-Fi band and indoor-use limits for a country code, built once in a process-wide
 * singleton. Each lookup first asks the connected scanner for its channel restrictions through the
 * sensor's Wi-Fi configuration interface. It then sorts those channels into a 2.4 GHz range and a
 * 5 GHz range to set the band flags. When no live data comes back, a table built in the
 * constructor from the fixed country-code lists answers instead. If the country is not in that
 * table, the result says Wi-Fi is unsupported.
 */
using privaro.Interfaces;
using privaro.Models;
using privaro.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.Repository
{
    public class TPSDKWiFiRegionRestrictionRepo : IWiFiRegionRestrictionRepo
    {
        #region Members

        /// <summary>
        /// Guards the first creation of the singleton; volatile on the instance field makes a fully
        /// built instance visible to threads that skip the lock.
        /// </summary>
        private static object _sharedInstanceLock = new object();
        private static volatile TPSDKWiFiRegionRestrictionRepo _sharedInstance = null;

        private List<WiFiRegionRestrictionInfo> _regionRestrictionList;

        /// <summary>
        /// These three channel bounds split the scanner's channel list into bands; they are
        /// compared as enum values, so the split depends on the Channel enum's underlying numbers
        /// being ordered by channel.
        /// </summary>
        private Channel _lowerChannelIn2_4Freq = Channel.Channel_1;
        private Channel _upperChannelIn2_4Freq = Channel.Channel_11;
        private Channel _upperChannelIn5_0Freq = Channel.Channel_48;

        /// <summary>
        /// Each fallback list feeds one shape of entry in PrepareRegionRestrictionInfoList; a code
        /// should sit in only one list, because lookup takes the first match in append order.
        /// </summary>
        private List<CountryCode> _24GHzAnd5GHzRegionCodes = new List<CountryCode>() {
                (CountryCode)236, (CountryCode)15,  (CountryCode)22,  (CountryCode)35,  (CountryCode)59,
                (CountryCode)61,  (CountryCode)70,  (CountryCode)77,  (CountryCode)235, (CountryCode)86,
                (CountryCode)101, (CountryCode)107, (CountryCode)110, (CountryCode)123, (CountryCode)129,
                (CountryCode)130, (CountryCode)137, (CountryCode)177, (CountryCode)178, (CountryCode)182,
                (CountryCode)214, (CountryCode)202, (CountryCode)203, (CountryCode)234, (CountryCode)14,
                (CountryCode)32,  (CountryCode)215, (CountryCode)46,  (CountryCode)103, (CountryCode)119,
                (CountryCode)143, (CountryCode)166, (CountryCode)158, (CountryCode)183, (CountryCode)195,
                (CountryCode)206,
        };

        private List<CountryCode> _5GHzIndoorOnlyRegionCodes = new List<CountryCode>()
        {
            (CountryCode)156, (CountryCode)56, (CountryCode)76, (CountryCode)209, (CountryCode)83, (CountryCode)60
        };

        private List<CountryCode> _5GHzIndoorOnlyDFS60RegionCodes = new List<CountryCode>()
        {
            (CountryCode)112
        };

        /// <summary>
        /// Countries whose 2.4 GHz and 5 GHz bands are both indoor-only.
        /// </summary>
        private List<CountryCode> _24GHzAnd5GHzIndoorRegionCodes = new List<CountryCode>()
        {
            (CountryCode)180
        };

        private List<CountryCode> _2GHzOnlyRegionCodes = new List<CountryCode>()
        {
            (CountryCode)41
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Private so that only SharedInstance can create it, which keeps the fallback table built
        /// exactly once.
        /// </summary>
        private TPSDKWiFiRegionRestrictionRepo()
        {
            _regionRestrictionList = new List<WiFiRegionRestrictionInfo>();
            PrepareRegionRestrictionInfoList();
        }

        /// <summary>
        /// Appends one entry per code, one list after another; the positional booleans differ per
        /// list, and the 2.4-only list sets its flag by property instead.
        /// </summary>
        private void PrepareRegionRestrictionInfoList()
        {
            _24GHzAnd5GHzRegionCodes.ForEach((CountryCode regionCode) =>
            {
                _regionRestrictionList.Add(new WiFiRegionRestrictionInfo(regionCode, true, false, false));
            });

            _5GHzIndoorOnlyRegionCodes.ForEach((CountryCode regionCode) =>
            {
                _regionRestrictionList.Add(new WiFiRegionRestrictionInfo(regionCode, true, true, false));
            });

            _24GHzAnd5GHzIndoorRegionCodes.ForEach((CountryCode regionCode) =>
            {
                _regionRestrictionList.Add(new WiFiRegionRestrictionInfo(regionCode, true, true, true, false));
            });

            _2GHzOnlyRegionCodes.ForEach((CountryCode regionCode) =>
            {
                _regionRestrictionList.Add(new WiFiRegionRestrictionInfo() { CountryCode = regionCode, Is24GHzOnlySupported = true });
            });

            _5GHzIndoorOnlyDFS60RegionCodes.ForEach((CountryCode regionCode) =>
            {
                _regionRestrictionList.Add(new WiFiRegionRestrictionInfo(regionCode, true, true, true));
            });
        }

        #endregion

        #region Properties

        /// <summary>
        /// Double-checked locking: the outer null test avoids the lock once the instance exists,
        /// and the inner test stops two threads that both passed the outer test from building two
        /// instances.
        /// </summary>
        public static TPSDKWiFiRegionRestrictionRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new TPSDKWiFiRegionRestrictionRepo();
                        }
                    }
                }

                return _sharedInstance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Never returns null: live scanner data wins, then the static table, then a fresh entry
        /// with IsWiFiSupported false.
        /// </summary>
        public WiFiRegionRestrictionInfo GetWiFiRegionRestrictionForRegion(CountryCode countryCode)
        {
            WiFiRegionRestrictionInfo wiFiRestrictionInfo = GetCurrentWiFiRestrictionChannel(countryCode);
            if (wiFiRestrictionInfo == null)
            {
                wiFiRestrictionInfo = _regionRestrictionList?.FirstOrDefault(regionRestrictionInfo => regionRestrictionInfo.CountryCode == countryCode);
                if (wiFiRestrictionInfo == null)
                {
                    wiFiRestrictionInfo = new WiFiRegionRestrictionInfo();
                    wiFiRestrictionInfo.IsWiFiSupported = false;
                }
            }

            return wiFiRestrictionInfo;
        }

        /// <summary>
        /// Returns null when the scanner is not connected, exposes no Channel parameter, reports an
        /// empty restriction list, or any step throws, since exceptions are logged and swallowed
        /// here; callers must treat null as "no live data".
        /// </summary>
        public WiFiRegionRestrictionInfo GetCurrentWiFiRestrictionChannel(CountryCode countryCode)
        {
            WiFiRegionRestrictionInfo wiFiRegionRestrictionInfo = null;
            try
            {
                if (Core.SensorController.Instance.IsConnectedToScanner)
                {
                    IEnumerable<ChannelRestriction> channelRestrictions = null;
                    // Any missing link in this chain (no sensor, interface, settings or
                    // parameters) yields null rather than throwing, which leads to the null
                    // result.
                    IWifiParameterChannel wifiParameterChannel = Core.SensorController.Instance.Sensor?.GetInterface<IBrasatecWifiConfiguration>()?.GetWifiSettings()?.Parameters?.FirstOrDefault(param => param.Type == WifiParameterType.Channel) as IWifiParameterChannel;
                    if (wifiParameterChannel != null)
                    {
                        channelRestrictions = wifiParameterChannel.ChannelRestrictions;
                        if (channelRestrictions?.Count() > 0)
                        {
                            // The country code is copied in so that the DFS60 check in
                            // UpdateBandAndRestrictionInRestrictionInfo can find it.
                            wiFiRegionRestrictionInfo = new WiFiRegionRestrictionInfo() { IsWiFiSupported = true, CountryCode = countryCode };
                            UpdateBandAndRestrictionInRestrictionInfo(channelRestrictions, wiFiRegionRestrictionInfo);
                        }
                    }
                }
                else
                {
                    LogUtils.Log("GetCurrentWiFiRestrictionChannel No connection");
                }
            }
            catch(Exception e)
            {
                LogUtils.Log("GetWiFiCurrentRegionRestriction Exception" + e.Message);
            }

            return wiFiRegionRestrictionInfo;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Example: restrictions for Channel_11 (not indoor) and Channel_48 (indoor) give
        /// Is24GHzSupported true, Is24GHzOnlyIndoor false, Is5GHzSupported true and
        /// Is5GHzOnlyIndoor true. A band with no channels leaves its flags as initialised.
        /// </summary>
        private void UpdateBandAndRestrictionInRestrictionInfo(IEnumerable<ChannelRestriction> channelRestrictions, WiFiRegionRestrictionInfo wiFiRegionRestrictionInfo)
        {
            List<ChannelRestriction> channelsIn2_0Band = channelRestrictions?.Where(channel => channel.Channel >= _lowerChannelIn2_4Freq && channel.Channel <= _upperChannelIn2_4Freq).ToList();
            if (channelsIn2_0Band?.Count() > 0)
            {
                wiFiRegionRestrictionInfo.Is24GHzSupported = true;
                // One indoor-only channel is enough to mark the whole band indoor-only.
                wiFiRegionRestrictionInfo.Is24GHzOnlyIndoor = channelsIn2_0Band?.Where(channel => channel.IndoorOnly)?.Count() > 0;
            }

            // The lower bound is exclusive, so Channel_11 counts only toward 2.4 GHz and is never
            // counted twice.
            List<ChannelRestriction> channelsIn5_0Band = channelRestrictions.Where(channel => channel.Channel > _upperChannelIn2_4Freq && channel.Channel <= _upperChannelIn5_0Freq)?.ToList();
            if (channelsIn5_0Band?.Count() > 0)
            {
                wiFiRegionRestrictionInfo.Is5GHzSupported = true;
                wiFiRegionRestrictionInfo.Is5GHzOnlyIndoor = channelsIn5_0Band?.Where(channel => channel.IndoorOnly)?.Count() > 0;
            }

            // DFS60 is evaluated only for countries in the DFS60 list, and it looks only at
            // channels above Channel_48, outside both bands counted above.
            if (_5GHzIndoorOnlyDFS60RegionCodes.Contains(wiFiRegionRestrictionInfo.CountryCode))
            {
                wiFiRegionRestrictionInfo.Is5GHzSupportsDFS60 = channelRestrictions?.Where(channel => channel.Channel > _upperChannelIn5_0Freq && channel.Dfs60Required)?.Count() > 0;
            }
        }

        #endregion
    }
}
