/*
 * Builds a list of channel entries and the set of scanner frequencies once per process, then
 * answers channel queries from them. The SharedInstance getter fills both lists before it
 * publishes the instance, so GetChannelsForFrequency always filters a populated ChannelInfoList.
 * GetChannelsWithConfig does not use the cache: it rereads the supported channels from
 * WifiInfoRepo on each call and builds a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privaro.Constants;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;
using static privaro.Constants.Constant;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using privaro.Utility;
using privaro.Models;

namespace privaro.Repository
{
    public class ChannelFrequencyCache
    {
        /// <summary>
        /// Volatile, together with the double null check in SharedInstance, lets threads skip the
        /// lock once the instance has been set.
        /// </summary>
        private static volatile ChannelFrequencyCache _sharedInstance = null;
        private static object _sharedInstanceLock = new object();

        /// <summary>
        /// Three fixed entries placed at the head of ChannelInfoList whatever channels the device
        /// reports; GetChannelsForFrequency also hands out channel 0 for the DFS frequency.
        /// </summary>
        private const Channel SpecialChannel0 = (Channel)0;
        private const Channel SpecialChannel1000 = (Channel)1000;
        private const Channel SpecialChannel2000 = (Channel)2000;

        /// <summary>
        /// Inclusive bounds. Channels 1..48 go into ChannelInfoList, 100..140 are the outdoor range
        /// in GetChannelsWithConfig, and channels between 48 and 100 are taken there only when
        /// indoor-only is requested.
        /// </summary>
        private const int FirstNonDfsChannelNumber = 1;
        private const int LastNonDfsChannelNumber = 48;
        private const int FirstOutdoorDfsChannelNumber = 100;
        private const int LastOutdoorDfsChannelNumber = 140;

        /// <summary>
        /// Filled once by PrepareChannelInfoList and shared by every caller of the singleton.
        /// </summary>
        public List<ChannelInfo> ChannelInfoList;
        public List<ScannerFrequency> AvailableFrequencyList;
   
        private ChannelFrequencyCache()
        {
        }

        public static ChannelFrequencyCache SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            // Built in a local and assigned only after PrepareChannelInfoList
                            // finishes, so another thread passing the outer null check never sees
                            // an instance with unfilled lists.
                            var instance = new ChannelFrequencyCache();
                            instance.PrepareChannelInfoList();
                            _sharedInstance = instance;
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        private void PrepareChannelInfoList()
        {
            var listOfSupportedChannels = WifiInfoRepo.SharedInstance.GetListOfSupportedChannels();
            ChannelInfoList = new List<ChannelInfo>();

            // The three special entries always come first, and if the supported list is null they
            // are the only entries.
            ChannelInfoList.Add(new ChannelInfo(SpecialChannel0));
            ChannelInfoList.Add(new ChannelInfo(SpecialChannel1000));
            ChannelInfoList.Add(new ChannelInfo(SpecialChannel2000));

            if (listOfSupportedChannels != null)
            {
                listOfSupportedChannels.ForEach(channelItem => 
                {
                    // Example: reported channels 6, 36, 52 and 149 add only 6 and 36.
                    if ((int)channelItem >= FirstNonDfsChannelNumber && (int)channelItem <= LastNonDfsChannelNumber) //channel 1..48
                        ChannelInfoList.Add(new ChannelInfo(channelItem));
                });
            }

            // Every value of the ScannerFrequency enum, whether or not the device supports it.
            AvailableFrequencyList = Enum.GetValues(typeof(ScannerFrequency)).Cast<ScannerFrequency>().ToList();
        }

        public List<ChannelInfo> GetChannelsForFrequency(ScannerFrequency frequency)
        {
            List<ChannelInfo> filteredChannelInfoList = new List<ChannelInfo>();
            // The DFS frequency does not filter the cache; it gets a new list holding only a
            // channel 0 entry. Any other frequency returns the cached entries whose frequency
            // equals the argument, possibly none.
            if (frequency == ScannerFrequency.Ch1_5GHzDFS)
            {
                filteredChannelInfoList.Add(new ChannelInfo(SpecialChannel0));
            } 
            else
            {
                filteredChannelInfoList = ChannelInfoList.FindAll(channelInfo => channelInfo.frequency == frequency);
            }

            return filteredChannelInfoList;
        }

        public List<ChannelInfo> GetChannelsWithConfig(bool isIndoorOnly, bool currentDFSOption, bool isDFSEnabled)
        {
            var listOfSupportedChannels = WifiInfoRepo.SharedInstance.GetListOfSupportedChannels();
            List<ChannelInfo> channelInfoIndoorOnlyDFSList = new List<ChannelInfo>();

            // Both flags must be true, otherwise the result is an empty list.
            if (isDFSEnabled && currentDFSOption)
            {
                if (listOfSupportedChannels != null)
                {
                    listOfSupportedChannels.ForEach(channelItem => 
                    {                       
                        // With isIndoorOnly, channels 49..99 are added, and 100..140 are added
                        // either way. Example: 52 is added only when isIndoorOnly is true, 116
                        // always, and 36 and 149 never.
                        if (isIndoorOnly && (int)channelItem > LastNonDfsChannelNumber && (int)channelItem < FirstOutdoorDfsChannelNumber)
                        {
                            channelInfoIndoorOnlyDFSList.Add(new ChannelInfo(channelItem));
                        }
                        else if ((int)channelItem >= FirstOutdoorDfsChannelNumber && (int)channelItem <= LastOutdoorDfsChannelNumber)
                        {
                            channelInfoIndoorOnlyDFSList.Add(new ChannelInfo(channelItem));
                        }
                    });
                }
            }
            return channelInfoIndoorOnlyDFSList;
        }
    }
}
