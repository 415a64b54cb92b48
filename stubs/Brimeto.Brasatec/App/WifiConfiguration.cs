// Stands in for the SDK's Wi-Fi configuration types (Brimeto.Brasatec.Interfaces.WifiConfiguration) that the app uses.
using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.WifiConfiguration
{
    /// <summary>
    /// The instrument's own Wi-Fi access point: channel and regional restrictions.
    /// </summary>
    public interface IBrasatecWifiConfiguration
    {
        WifiSettings GetWifiSettings();

        IAsyncResult BeginGetWifiSettings(AsyncCallback callback);

        WifiSettings EndGetWifiSettings(IAsyncResult asyncResult);

        IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback);

        void EndSetWifiSettings(IAsyncResult asyncResult);

        /// <summary>
        /// A new, unset parameter of the given type.
        /// </summary>
        T CreateWifiParameter<T>(WifiParameterType type) where T : IWifiParameter;
    }

    /// <summary>
    /// A set of Wi-Fi parameters, read from or sent to the instrument.
    /// </summary>
    public class WifiSettings
    {
        public WifiSettings(IEnumerable<IWifiParameter> parameters)
        {
            Parameters = parameters;
        }

        public IEnumerable<IWifiParameter> Parameters { get; private set; }
    }

    public enum WifiParameterType
    {
        Channel,

        Restrictions
    }

    public interface IWifiParameter
    {
        WifiParameterType Type { get; }
    }

    public interface IWifiParameterChannel : IWifiParameter
    {
        Channel Channel { get; set; }

        IEnumerable<ChannelRestriction> ChannelRestrictions { get; }

        IEnumerable<Channel> ListSupportedChannels();
    }

    public interface IWifiParameterRestrictions : IWifiParameter
    {
        bool IndoorOnly { get; set; }

        bool UseDFS60s { get; set; }

        CountryCode CountryCode { get; set; }
    }

    /// <summary>
    /// What a region allows on one channel.
    /// </summary>
    public class ChannelRestriction
    {
        public ChannelRestriction(Channel channel, bool indoorOnly, bool dfs60Required)
        {
            Channel = channel;
            IndoorOnly = indoorOnly;
            Dfs60Required = dfs60Required;
        }

        public Channel Channel { get; private set; }

        public bool IndoorOnly { get; private set; }

        public bool Dfs60Required { get; private set; }
    }

    /// <summary>
    /// A Wi-Fi channel; the value is the channel number. 0 is any channel (automatic), 1000 and 2000
    /// are automatic in the 2.4 GHz and the 5 GHz band.
    /// </summary>
    public enum Channel
    {
        NotSet = -1,

        ChannelAuto = 0,

        Channel_1 = 1,

        Channel_2 = 2,

        Channel_3 = 3,

        Channel_4 = 4,

        Channel_5 = 5,

        Channel_6 = 6,

        Channel_7 = 7,

        Channel_8 = 8,

        Channel_9 = 9,

        Channel_10 = 10,

        Channel_11 = 11,

        Channel_36 = 36,

        Channel_40 = 40,

        Channel_44 = 44,

        Channel_48 = 48,

        Channel_52 = 52,

        Channel_56 = 56,

        Channel_60 = 60,

        Channel_64 = 64,

        Channel_100 = 100,

        Channel_104 = 104,

        Channel_108 = 108,

        Channel_112 = 112,

        Channel_116 = 116,

        Channel_120 = 120,

        Channel_124 = 124,

        Channel_128 = 128,

        Channel_132 = 132,

        Channel_136 = 136,

        Channel_140 = 140,

        Channel2_4GHzAutoUnII = 1000,

        Channel5GHzAutoUnII = 2000,

        // Other names of the automatic channel, as the app uses them.
        All = ChannelAuto,
        BRIMETO_RTS_AUTO = ChannelAuto
    }

    /// <summary>
    /// The region whose Wi-Fi rules the instrument follows. The codes are numbered as the app's
    /// region lists number them (countries in order of their English names from 1, USA 236), and
    /// named by the two-letter code a phone reports; listed are those the phone can report. ZZ,
    /// the unknown region, is the default.
    /// </summary>
    public enum CountryCode
    {
        ZZ = 0,

        AU = 14,

        BR = 32,

        CA = 41,

        FR = 76,

        DE = 83,

        IN = 103,

        JP = 112,

        GB = 235,

        US = 236,

        // The name the app uses for the United States.
        USA = US
    }
}
