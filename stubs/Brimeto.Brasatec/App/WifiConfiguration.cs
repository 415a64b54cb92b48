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

        Channel_11 = 11,

        Channel_48 = 48,

        Channel2_4GHzAutoUnII = 1000,

        Channel5GHzAutoUnII = 2000,

        // Other names of the automatic channel, as the app uses them.
        All = ChannelAuto,
        BRIMETO_RTS_AUTO = ChannelAuto
    }

    /// <summary>
    /// The region whose Wi-Fi rules the instrument follows. Only the codes the app names are listed;
    /// the app's region lists use the others by number. USA is the first code of the app's list of
    /// regions with 2.4 and 5 GHz (236); ZZ, the unknown region, is the default.
    /// </summary>
    public enum CountryCode
    {
        ZZ = 0,

        USA = 236
    }
}
