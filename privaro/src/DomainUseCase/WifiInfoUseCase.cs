using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using privaro.Constants;
using privaro.Core;
using privaro.Models;
using privaro.Repository;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// Use case over the shared repository singletons; channel and frequency lists come from the
    /// shared ChannelFrequencyCache, so every instance sees the same data.
    /// </summary>
    public class WifiInfoUseCase
    {
        private readonly IWifiInfoRepo _wifiRepository;
        private readonly IWiFiConnectionRepo _wifiConnectionRep;
        private readonly IWiFiRegionRestrictionRepo _wiFiRegionRestrictionRepo;
        private readonly IDeviceInfoRepo _deviceInfoRepo;

        public WifiInfoUseCase()
        {
            _wifiRepository = WifiInfoRepo.SharedInstance;
            _wifiConnectionRep = WiFiConnectionRepo.SharedInstance;
            _wiFiRegionRestrictionRepo = TPSDKWiFiRegionRestrictionRepo.SharedInstance;
            _deviceInfoRepo = MobileDeviceInfoRepo.SharedInstance;
        }

        /// <summary>
        /// Initiates The Wifi Channel details fetch 
        /// </summary>
        public void InitiateGetWifiChannelDetails()
        {
            _wifiRepository.GetWifiChannelDetail();
        }

        /// <summary>
        /// Initates the Wifi Channel change and fetch
        /// </summary>
        /// <param name="channelInfo"> The Channel config to apply </param>
        /// <param name="restrictionInfo"> the Country Restriction config to apply</param>
        public void ChangeWiFiChannelAndRestriction(ChannelInfo channelInfo, WiFiRestrictionInfo restrictionInfo = null)
        {
            // The pre-reconnection delay is configured before the change is sent, so the value is
            // already set on ReConnectionHandler when the change goes out.
            int reconfigurationDelay = GetInstrumentWiFiActivationDelay(restrictionInfo);
            ReConnectionHandler.GetInstance.ConfigurePreReconnectionDelay(reconfigurationDelay);
            // A null channelInfo sends a null channel together with the restriction.
            _wifiRepository.ChangeWifiChannelAndRestrictions(channelInfo?.Channel, restrictionInfo);
        }

        public int GetWiFiSignalStrength()
        {
            return _wifiConnectionRep.GetConnectedWiFiSignalStrength();
        }

        /// <summary>
        /// Fetches the WiFi Restriction Information based on Region
        /// </summary>
        /// <param name="countryCode"> The regionBased wifi Restriction code to filter</param>
        /// <returns> The collection of Wifi Restriction Matching the Region , empty collection if data does not  exists</returns>
        public WiFiRegionRestrictionInfo GetWiFiRegionRestrictionForRegion(CountryCode? countryCode)
        {
            // A null countryCode becomes the enum's zero value through GetValueOrDefault rather
            // than failing.
            return TPSDKWiFiRegionRestrictionRepo.SharedInstance.GetWiFiRegionRestrictionForRegion(countryCode.GetValueOrDefault());
        }

        /// <summary>
        /// Fetches the availableFrequency list with restriction info
        /// This review the available frequency and remove frequency based on country restriction information fetched
        /// </summary>
        /// <param name="regionRestrictionInfo"> The reference of Wifi Restriction to Check Frequency</param>
        /// <returns> The list of frequency available after giving regard to current restriction</returns>
        public List<Constant.ScannerFrequency> GetAvailableFrequencyList(WiFiRegionRestrictionInfo regionRestrictionInfo)
        {
            List<Constant.ScannerFrequency> availableFrequencyList = ChannelFrequencyCache.SharedInstance.AvailableFrequencyList;
            // regionRestrictionInfo must not be null. A 2.4 GHz-only region loses both Auto and 5
            // GHz; a region without 5 GHz loses only 5 GHz. A null cached list is returned as
            // null.
            if (regionRestrictionInfo.Is24GHzOnlySupported)
            {
                availableFrequencyList?.Remove(Constant.ScannerFrequency.Auto);
                availableFrequencyList?.Remove(Constant.ScannerFrequency.Freq5ghz);
            }
            else if (!regionRestrictionInfo.Is5GHzSupported)
            {
                availableFrequencyList?.Remove(Constant.ScannerFrequency.Freq5ghz);
            }
            return availableFrequencyList;
        }

        /// <summary>
        /// Fetches the Available Channel information applicable for the current device and country
        /// </summary>
        /// <returns></returns>
        public List<ChannelInfo> GetAvailableChannelInfoList()
        {
            return ChannelFrequencyCache.SharedInstance.ChannelInfoList;
        }

        /// <summary>
        /// Fetches the available channel based on the given Frequency
        /// </summary>
        /// <param name="frequency">The frequency for which the channel list is required</param>
        /// <returns> The Channel List if any , else null</returns>
        public List<ChannelInfo> GetChannelsForFrequency(Constant.ScannerFrequency frequency)
        {
            return ChannelFrequencyCache.SharedInstance.GetChannelsForFrequency(frequency);
        }

        /// <summary>
        /// Fetches the available channels for the given frequency ,  country min indoor ,DFS channels , if applicable
        /// </summary>
        /// <param name="frequency"> The Frequency for which the channels are required</param>
        /// <param name="regionRestrictionInfo">The filter applicable for the country of use</param>
        /// <param name="isIndoorOptionEnabled"> the indoor only restriction to apply ,if any</param>
        /// <param name="isDFSAvailable"> the Dfs channel to apply , if any</param>
        /// <returns>The channel List matching the restriction and configuration info</returns>
        public List<ChannelInfo> GetChannelsForFrequencyWithRestriction(Constant.ScannerFrequency frequency,
            WiFiRegionRestrictionInfo regionRestrictionInfo,
            bool isIndoorOptionEnabled,
            bool isDFSAvailable)
        {
            List<ChannelInfo> channelList = ChannelFrequencyCache.SharedInstance.GetChannelsForFrequency(frequency);

            bool isIndoorChannelOptionMatch = CheckIndoorOnlyRestrictionMatch(frequency, regionRestrictionInfo, isIndoorOptionEnabled);
            // If indoor use is required but not confirmed, only the auto channel entries are kept.
            if (!isIndoorChannelOptionMatch)
            {
                channelList = channelList?.FindAll(channelInfo => channelInfo.Channel == Channel.ChannelAuto ||
                    (int)channelInfo.Channel == (int)Channel.Channel2_4GHzAutoUnII ||
                    (int)channelInfo.Channel == (int)Channel.Channel5GHzAutoUnII);
            }

            // DFS channels are looked up separately and merged in, so they can appear even after
            // the indoor filter above.
            List<ChannelInfo> dfsChannelList = ChannelFrequencyCache.SharedInstance.GetChannelsWithConfig(isIndoorChannelOptionMatch,isDFSAvailable, 
                ShouldConsiderDFSChannel( frequency, regionRestrictionInfo));
         
            if (dfsChannelList?.Count > 0)
            {
                // Except skips entries already present, going by ChannelInfo equality, so no
                // duplicates are added. A null channelList stays null, because the
                // null-conditional call skips its argument as well.
                channelList?.AddRange(dfsChannelList.Except(channelList));
            }
            return channelList;
        }

        /// <summary>
        /// Ascertain the indoor filter is applicable
        /// </summary>
        /// <param name="frequency"> Inspect the Checkbox status with the frequency (true, if checkbox scenario/else false)</param>
        /// <param name="regionRestrictionInfo"> Check for matching restriction</param>
        /// <param name="isIndoorOptionEnabled"> The Restriction to apply</param>
        /// <returns></returns>
        public bool CheckIndoorOnlyRestrictionMatch(Constant.ScannerFrequency frequency, WiFiRegionRestrictionInfo regionRestrictionInfo, bool isIndoorOptionEnabled)
        {
            // True when no indoor rule applies to this band; otherwise the result follows the
            // user's indoor option.
            if (!IsIndoorOnlyRestrictionNeeded(frequency, regionRestrictionInfo))
            {
                return true;
            }
            else
            {
                return isIndoorOptionEnabled;
            }
        }

        /// <summary>
        /// Ascertains if the Indoor is  applicable for the country
        /// </summary>
        /// <param name="frequency">The frequency that has been requested by the Checkbox</param>
        /// <param name="regionRestrictionInfo">The countryspecific restriction</param>
        /// <returns> true, if Indooronly restriction is applicable , else false</returns>
        public bool IsIndoorOnlyRestrictionNeeded(Constant.ScannerFrequency frequency, WiFiRegionRestrictionInfo regionRestrictionInfo)
        {
            bool isRestrictionNeeded = false;
            switch (frequency)
            {
                case Constant.ScannerFrequency.Auto:
                    // Auto covers both bands, so either band being indoor-only is enough. A null
                    // restriction or any other frequency gives false.
                    isRestrictionNeeded = (regionRestrictionInfo?.Is24GHzOnlyIndoor == true
                            || regionRestrictionInfo?.Is5GHzOnlyIndoor == true);
                    break;
                case Constant.ScannerFrequency.Freq2_4ghz:
                    isRestrictionNeeded = regionRestrictionInfo?.Is24GHzOnlyIndoor == true;
                    break;
                case Constant.ScannerFrequency.Freq5ghz:
                    isRestrictionNeeded = regionRestrictionInfo?.Is5GHzOnlyIndoor == true;
                    break;
                default:
                    break;
            }
            return isRestrictionNeeded;
        }

        /// <summary>
        /// Checks if the Country Code needs to be updated with the received country code value
        /// </summary>
        /// <param name="countryCode"> the country Code to compare</param>
        /// <returns>true if needs to be updated</returns>
        public virtual bool IsCountryCodeUpdateRequired(CountryCode? countryCode)
        {
            // ZZ counts as unknown in the same way as a missing code. The method is virtual so a
            // subclass can change the rule.
            return countryCode == null || countryCode == CountryCode.ZZ;
        }

        /// <summary>
        /// Iniiates the scannerCountry Code update , if it is in ZZ
        /// </summary>
        /// <param name="countryCode"> the country code to update</param>
        public void InitiateScannerCountryCodeUpdate(CountryCode countryCode)
        {
            LogUtils.Log("WiFiInfoUseCase::InitiateScannerCountryCodeUpdate Current Country Code for update : " + countryCode.ToString());
            WiFiRestrictionInfo wifiRestriction = new WiFiRestrictionInfo() { CountryCode = countryCode };
            // Channel.NotSet is sent alongside the new country code, and the delay is taken from
            // this restriction's UseDFSChannel.
            ChangeWiFiChannelAndRestriction(new ChannelInfo(Channel.NotSet), wifiRestriction);
        }

        /// <summary>
        /// Fetches if the Country Code provide dsupport for wifi on current restriction
        /// </summary>
        /// <param name="countryCode"> the countryCode to review</param>
        /// <returns> true, if wifi supported per restriction</returns>
        public bool IsWiFiSupportedCountry(CountryCode? countryCode)
        {
            bool isWiFiSupported = false;
            // A null code returns false without asking the repository.
            if ( countryCode != null)
            {
                isWiFiSupported = _wiFiRegionRestrictionRepo.GetWiFiRegionRestrictionForRegion((CountryCode)countryCode).IsWiFiSupported;
            }
            else
            {
                LogUtils.Log("WiFiInfoUseCase::IsWiFiSupportedCountry the country code is null");
            }
            return isWiFiSupported;
        }


        /// <summary>
        /// Fetches the Country Code on the Device
        /// </summary>
        /// <returns>the current country code</returns>
        public async virtual Task<CountryCode?> GetDeviceCountryCode()
        {
            string countryCodeString = await _deviceInfoRepo.GetDeviceCountryCodeAsync();
            LogUtils.Log("WiFiInfoUseCase::GetDeviceCountryCodeString Current Country Code from mobile : " + countryCodeString);
            return GetCountryCodeFromString(countryCodeString);
        }

        /// <summary>
        /// Converts the corresponding String input into valid CountryCode
        /// </summary>
        /// <param name="countryCodeString"> input to convert</param>
        /// <returns> the countryCode , if valid</returns>
        private CountryCode? GetCountryCodeFromString(string countryCodeString)
        {
            CountryCode? countryCode = null;
            if (!String.IsNullOrEmpty(countryCodeString))
            {
                try
                {
                    // Parsing ignores case. An unknown name throws and is logged, so the method
                    // returns null instead of failing.
                    countryCode = (CountryCode)Enum.Parse(typeof(CountryCode), countryCodeString, true);
                }
                catch (Exception ex)
                {
                    LogUtils.Log("WiFiInfoUseCase::GetCountryCodeFromString Exception while processing the country code : " + ex.Message);
                }
            }
            else
            {
                LogUtils.Log("WiFiInfoUseCase::GetCountryCodeFromString the country code is empty");
            }
            return countryCode;
        }
        
        /// <summary>
        /// Ascertains if the country supports the DFS based on the restirction avaialble with the Country
        /// </summary>
        /// <param name="frequency">The frequency that is requested from the UI</param>
        /// <param name="regionRestrictionInfo">the RegionRestrictionInfo that should be evaluated</param>
        public bool ShouldConsiderDFSChannel(Constant.ScannerFrequency frequency, WiFiRegionRestrictionInfo regionRestrictionInfo)
        {
            // Only an explicit 5 GHz request brings in DFS channels here. regionRestrictionInfo
            // must not be null.
            return frequency == Constant.ScannerFrequency.Freq5ghz && regionRestrictionInfo.Is5GHzSupportsDFS60;
        }

        /// <summary>
        /// Does the DFS is applicable , based on restriction and frequency checkbox
        /// </summary>
        /// <param name="frequency"> Mandates the Freqeuncy interest , suited when the user this checkbox</param>
        /// <param name="regionRestrictionInfo"> Does the region based feasiblity of DFS</param>
        /// <returns>true if supported</returns>
        public bool IsDFSRestrictionAvailable(Constant.ScannerFrequency frequency, WiFiRegionRestrictionInfo regionRestrictionInfo)
        {
            // Unlike ShouldConsiderDFSChannel, Auto also counts here, because Auto includes the 5
            // GHz band.
            return (frequency == Constant.ScannerFrequency.Auto || frequency == Constant.ScannerFrequency.Freq5ghz) && regionRestrictionInfo.Is5GHzSupportsDFS60;
        }

        /// <summary>
        /// Ascertains the Instrument Pre Recconection Delay
        /// Gaurunteed larger delay than ScannerApplication for instrument stability
        /// </summary>
        /// <param name="restrictionInfo"> The current FrequencyRestrictionInfo</param>
        /// <returns> the  time interval as a integer</returns>
        public int GetInstrumentWiFiActivationDelay(WiFiRestrictionInfo restrictionInfo)
        {
            // The delay is 65 when DFS channels are used and 10 otherwise; a null restrictionInfo
            // gives 10.
            if (restrictionInfo?.UseDFSChannel != true)
            {
                return 10;
            }
            else
            {
                    return 65;
            }
            
        }
    }
}
