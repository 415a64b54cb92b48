/*
 * Drives the advanced Wi-Fi settings screen. It loads the locally known channel list, asks the
 * scanner for its current settings, and fills in the region rules, frequency, channel list and
 * indoor/DFS switches when the reply arrives through MessagingCenter. The view supplies four
 * callbacks: one receives the preselected frequency and channel, one reloads the channel dropdown,
 * and two enable or disable the channel and frequency controls. User choices come back through
 * SetSelectedFrequency, SetSelectedChannel and the restriction command, and each recomputes
 * IsConfigurationChanged. UpdateChangedConfigurations sends the chosen channel and restrictions to
 * the scanner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Brimeto.Brasatec.Interfaces.Scanner;
using Xamarin.Forms;
using privaro.Models;
using privaro.DomainUseCase;
using privaro.Repository;
using privaro.Constants;
using privaro.Utility;

namespace privaro.ViewModels
{
    /// <summary>
    /// ViewModel for Advance settings page
    /// </summary>
    public class AdvanceSettingsViewModel : BaseViewModel
    {
        /// <summary>
        /// Holds list of channel's available for selection
        /// </summary>
        private List<ChannelInfo> _channelList;
        /// <summary>
        /// Display strings bound to the page, holding the applied channel text and frequency band
        /// that the scanner reports.
        /// </summary>
        private string _currentWiFiChannel = string.Empty;
        private string _currentWiFiFrequency = string.Empty;
        private const string _signalUnit = "dBm";
        private string _currentRegionCode = string.Empty;
        /// <summary>
        /// Unlike the bound properties, these public fields hold the channel and frequency strings
        /// parsed from the scanner's settings and raise no change notification.
        /// CurrentWiFiFrequencySetting becomes the starting frequency unless the region is limited
        /// to 2.4 GHz.
        /// </summary>
        public string CurrentWiFiChannelSetting;
        public string CurrentWiFiFrequencySetting;
        private bool _isConfigurationChanged = false;
        private bool _includeIndoorOnly = false;
        private bool _includeDFSChannel = false;
        private bool _isIndoorOptionAvailable = false;
        private bool _isDFSOptionAvailable = false;
        /// <summary>
        /// Used with a strict greater-than, so a list needs at least two entries to count as
        /// selectable. A list with one entry gives false.
        /// </summary>
        private const int _minChannelCount = 1; /*minimum 2 channels is needed to update on channel, which will have one item from drop down and one channel info */

        private WifiInfoUseCase _wifiInfoUseCase;
        /// <summary>
        /// _currentChannelInfo is what the scanner reports as applied. _changedChannelInfo is the
        /// user's pick and stays null until SetSelectedChannel finds a match.
        /// CheckAndEnableUpdateFeature compares the two.
        /// </summary>
        private ChannelInfo _currentChannelInfo;
        private ChannelInfo _changedChannelInfo;
        /// <summary>
        /// Description string of the chosen frequency. RefreshChannels maps it back to a frequency
        /// value, and validation compares it with the Auto description.
        /// </summary>
        private string _changedWiFiFrequency;
        private WiFiRestrictionInfo _currentWiFiRestrictionInfo;
        /// <summary>
        /// Region rules looked up from the reported country code. This stays null until the scanner
        /// answers, and every frequency and channel query passes it along.
        /// </summary>
        private WiFiRegionRestrictionInfo _wiFiRegionRestrictionInfo;

        public delegate void InitialDataLoadCallback(DropdownItem preSelectedFreq, DropdownItem preSelectedChannel);
        public delegate void ReloadChannelCallback();
        public delegate void ChangeOptionStatusCallback(bool status);

        /// <summary>
        /// Callbacks supplied by the view. The channel status callback also fires from the
        /// ChannelList setter, so the channel control is enabled or disabled whenever the list is
        /// replaced.
        /// </summary>
        private InitialDataLoadCallback _initialDataLoadCallback;
        private ReloadChannelCallback _reloadChannelCallback;
        private ChangeOptionStatusCallback _changeChannelStatusCallback;
        private ChangeOptionStatusCallback _changeFrequencyStatusCallback;
        /// <value>
        ///  Getter & Setter for list of channel items
        /// </value>
        public List<ChannelInfo> ChannelList
        {
            get
            {
                return _channelList;
            }
            set
            {
                _channelList = value;
                // Reports whether the new list holds more than one channel. For example, a list of
                // three enables the channel control, while a list of one, or no list, disables it.
                _changeChannelStatusCallback?.Invoke(_hasValidChannelSelected);
            }

        }
        /// <value>
        ///  Getter & Setter for  available CurrentWiFiChannel.
        /// </value>
        public String CurrentWiFiChannel
        {
            get
            {
                return _currentWiFiChannel;
            }
            set
            {
                _currentWiFiChannel = value;
                OnPropertyChanged("CurrentWiFiChannel");
            }
        }
        /// <value>
        ///  Getter & Setter for  available CurrentWiFiFrequency.
        /// </value>
        public String CurrentWiFiFrequency
        {
            get
            {
                return _currentWiFiFrequency;
            }
            set
            {
                _currentWiFiFrequency = value;
                OnPropertyChanged("CurrentWiFiFrequency");
            }
        }
        /// <summary>
        /// Getter and Setter for flag to represent whether, its a change from applied channel.
        /// </summary>
        public bool IsConfigurationChanged
        {
            get
            {
                return _isConfigurationChanged;
            }

            set
            {
                _isConfigurationChanged = value;
                OnPropertyChanged("IsConfigurationChanged");
            }
        }
        /// <summary>
        /// Getter and setter for value of IncludeIndoorOnly switch
        /// </summary>
        public bool IncludeIndoorOnly
        {
            get
            {
                return _includeIndoorOnly;
            }
            set
            {
                _includeIndoorOnly = value;
                OnPropertyChanged("IncludeIndoorOnly");
            }
        }
        /// <summary>
        /// Getter and setter for value of IncludeDFSChannel switch
        /// </summary>
        public bool IncludeDFSChannel
        {
            get
            {
                return _includeDFSChannel;
            }
            set
            {
                _includeDFSChannel = value;
                OnPropertyChanged("IncludeDFSChannel");
                // IsDFSNoteAvailable is derived from this switch and from IsDFSOptionAvailable, so
                // both setters raise its change notification.
                OnPropertyChanged("IsDFSNoteAvailable");
            }
        }
        /// <summary>
        /// Getter and setter for CurrentRegionCode displayed on WiFi Settings page
        /// </summary>
        public String CurrentRegionCode
        {
            get
            {
                return _currentRegionCode;
            }
            set
            {
                _currentRegionCode = value;
                OnPropertyChanged("CurrentRegionCode");
            }
        }

        private bool _wifiRestrictionInfoChanged
        {
            get
            {
                return _currentWiFiRestrictionInfo?.IndoorChannelOnly != IncludeIndoorOnly || _currentWiFiRestrictionInfo?.UseDFSChannel != IncludeDFSChannel;
            }
        }
        /// <summary>
        /// Getter and setter for value of IsIndoorOptionAvailable
        /// </summary>
        public bool IsIndoorOptionAvailable
        {
            get
            {
                return _isIndoorOptionAvailable;
            }
            set
            {
                _isIndoorOptionAvailable = value;
                OnPropertyChanged("IsIndoorOptionAvailable");
            }
        }

        /// <summary>
        /// Getter and setter for value of IsDFSOptionAvailable
        /// </summary>
        public bool IsDFSOptionAvailable
        {
            get
            {
                return _isDFSOptionAvailable;
            }
            set
            {
                _isDFSOptionAvailable = value;
                OnPropertyChanged("IsDFSOptionAvailable");
                OnPropertyChanged("IsDFSNoteAvailable");
            }
        }
        /// <summary>
        /// Getter for value of IsDFSNoteAvailable
        /// </summary>
        public bool IsDFSNoteAvailable
        {
            get
            {
                return IsDFSOptionAvailable && IncludeDFSChannel;
            }
        }
        /// <summary>
        /// Plain auto-properties with no change notification. They are filled once during
        /// construction, and only on Android.
        /// </summary>
        public String SignalStrength { get; set; }

        public String ScannerStrengthImage { get; set; }
        /// <summary>
        /// Check for channel availability in list.
        /// </summary>
        private bool _hasValidChannelSelected
        {
            get
            {
                // A null list counts as zero entries.
                return (_channelList?.Count ?? 0) > AdvanceSettingsViewModel._minChannelCount;
            }
        }

        /// <summary>
        /// True when channel is greater than 1 or selected frequncy is Automatic
        /// </summary>
        private bool _hasValidChannelInNonAutomaticFrequency
        {
            get
            {
                // The Auto frequency passes whatever the list size. Any other frequency needs at
                // least two channels in the list. Before a frequency is chosen, the comparison
                // with the Auto description is false.
                return _changedWiFiFrequency == AppUtils.GetEnumDescription(Constant.ScannerFrequency.Auto) || _hasValidChannelSelected;
            }
        }

        /// <summary>
        /// Bound to the indoor and DFS switches. Each toggle rebuilds the channel list and runs
        /// validation again.
        /// </summary>
        public ICommand WiFiRestrictionChangeCommand { get; private set; }


        public AdvanceSettingsViewModel(InitialDataLoadCallback initialDataLoadCallback, ReloadChannelCallback reloadChannelCallback, ChangeOptionStatusCallback changeChannelStatusCallback, ChangeOptionStatusCallback changeFrequencyStatusCallback)
        {
            _wifiInfoUseCase = new WifiInfoUseCase();
            _initialDataLoadCallback = initialDataLoadCallback;
            _reloadChannelCallback = reloadChannelCallback;
            _changeChannelStatusCallback = changeChannelStatusCallback;
            _changeFrequencyStatusCallback = changeFrequencyStatusCallback;
            /* when BRASATEC side get response wrt to the GET CHANNEL request, we will get this callback */
            MessagingCenter.Subscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete", (repo, wifiSettingInfo) =>
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    UpdateChannelDetails(wifiSettingInfo);
                });
            }, null);
            // Fills the list from locally stored data first, which also fires the channel status
            // callback, then asks the scanner for its current settings. The reply arrives later
            // through the subscription above.
            PrepareFrequencyChannelList(); /* prepare UI content with data available locally and send request to scanner for current channel detaisl */
            RetrieveCurrentWifiChannelDetails();
            UpdatedWiFiSignalStrength();
            WiFiRestrictionChangeCommand = new Command(WiFiRestrictionValueChanged);
        }
        /// <summary>
        /// Prepare UI data
        /// </summary>
        private void PrepareFrequencyChannelList()
        {
            ChannelList = _wifiInfoUseCase.GetAvailableChannelInfoList();
        }
        /// <summary>
        /// Update UI contents with channel details received
        /// </summary>
        /// <param name="wifiSettingInfo"></param>
        private void UpdateChannelDetails(WifiSettingInfo wifiSettingInfo)
        {
            // The order matters: the region rules and the indoor/DFS switches must be set before
            // SetSelectedFrequency, because it uses them to decide which frequencies, options and
            // channels are offered.
            _currentChannelInfo = WiFiSettingsUtils.GetChannelFrequencyInfo(wifiSettingInfo?.WifiSettings);
            _currentWiFiRestrictionInfo = WiFiSettingsUtils.GetWiFiRestrictionInfo(wifiSettingInfo?.WifiSettings);
            _wiFiRegionRestrictionInfo = _wifiInfoUseCase.GetWiFiRegionRestrictionForRegion(_currentWiFiRestrictionInfo?.CountryCode);
            CurrentWiFiChannel = wifiSettingInfo?.AppliedChannelText ?? string.Empty;
            CurrentWiFiFrequency = wifiSettingInfo?.AppliedFrequencyBand ?? string.Empty;
            CurrentRegionCode = _currentWiFiRestrictionInfo?.CountryCode.ToString() ?? string.Empty;
            CurrentWiFiChannelSetting = _currentChannelInfo?.ChannelString ?? string.Empty;
            CurrentWiFiFrequencySetting = _currentChannelInfo?.FrequencyString ?? string.Empty;
            IncludeIndoorOnly = _currentWiFiRestrictionInfo?.IndoorChannelOnly ?? false;
            IncludeDFSChannel = _currentWiFiRestrictionInfo?.UseDFSChannel ?? false;
            string newFrequency = CurrentWiFiFrequencySetting;
            // A region limited to 2.4 GHz overrides the frequency the scanner reported, and the
            // view is told to preselect that override.
            if (_wiFiRegionRestrictionInfo?.Is24GHzOnlySupported ?? false) { /* restrict to frequency of 2.4 GHz */
                newFrequency = AppUtils.GetEnumDescription(Constant.ScannerFrequency.Freq2_4ghz);
            }
            SetSelectedFrequency(newFrequency);
            CheckAndEnableUpdateFeature();
            _initialDataLoadCallback?.Invoke(new DropdownItem(newFrequency), new DropdownItem(CurrentWiFiChannelSetting));
            // A missing region entry counts as unsupported. In that case the update action and
            // both dropdowns are disabled, after the view has already received its preselection.
            if (!(_wiFiRegionRestrictionInfo?.IsWiFiSupported ?? false))
            {
                IsConfigurationChanged = false;
                _changeFrequencyStatusCallback?.Invoke(false);
                _changeChannelStatusCallback(false);
            }
        }
        /// <summary>
        /// Set BRASATEC response to UI data
        /// </summary>
        private void UpdatedWiFiSignalStrength()
        {
            // Example: a reading of -60 becomes "-60 dBm", and the signal image is picked from the
            // same number.
            if (Device.RuntimePlatform == Device.Android)
            {
                int currentSignalStrength = _wifiInfoUseCase.GetWiFiSignalStrength();
                SignalStrength = $"{currentSignalStrength} {_signalUnit}";
                ScannerStrengthImage = WiFiSettingsUtils.GetWiFiImageBasedOnSignalStrength(currentSignalStrength);
            }
        }
        /// <summary>
        /// Sends request to scanner for current channel details
        /// </summary>
        public void RetrieveCurrentWifiChannelDetails()
        {
            _wifiInfoUseCase?.InitiateGetWifiChannelDetails();
        }
        /// <summary>
        /// Update bSurvey configurations with user modified configurations
        /// </summary>
        public bool UpdateChangedConfigurations()
        {
            // Sends the user's channel together with the current switch values and the region code
            // carried over from the scanner's report. It returns true whenever the call returns
            // without throwing.
            var status = false;
            _wifiInfoUseCase?.ChangeWiFiChannelAndRestriction(_changedChannelInfo, new WiFiRestrictionInfo { IndoorChannelOnly = IncludeIndoorOnly, UseDFSChannel = IncludeDFSChannel, CountryCode = _currentWiFiRestrictionInfo?.CountryCode}); 
            status = true;
            return status;
        }
        /// <summary>
        /// Update changed frequency to model for sending request to scanner
        /// </summary>
        /// <param name="frequencyString"></param>
        public void SetSelectedFrequency(string frequencyString)
        {
            // Resolves the frequency by matching the string against the descriptions of the
            // region's allowed frequencies. With no match, SingleOrDefault yields the element
            // type's default, which is then passed to the option and channel queries. The channel
            // list is rebuilt with the current indoor/DFS switches, which also updates the channel
            // control status.
            _changedWiFiFrequency = frequencyString;
            var selectedFrequency = _wifiInfoUseCase.GetAvailableFrequencyList(_wiFiRegionRestrictionInfo).SingleOrDefault(frequencyData => frequencyString.Equals(AppUtils.GetEnumDescription(frequencyData)));
            var frequency = selectedFrequency;
            IsIndoorOptionAvailable = _wifiInfoUseCase.IsIndoorOnlyRestrictionNeeded(frequency, _wiFiRegionRestrictionInfo);
            IsDFSOptionAvailable = _wifiInfoUseCase.IsDFSRestrictionAvailable(frequency, _wiFiRegionRestrictionInfo);
            ChannelList = _wifiInfoUseCase.GetChannelsForFrequencyWithRestriction(frequency, _wiFiRegionRestrictionInfo, IncludeIndoorOnly, IncludeDFSChannel);
        }
        /// <summary>
        /// Update changed data channel to model for sending request to scanner
        /// </summary>
        /// <param name="channel"></param>
        public void SetSelectedChannel(string channel)
        {
            // An unmatched string leaves _changedChannelInfo null, and CheckAndEnableUpdateFeature
            // treats null as no user change.
            _changedChannelInfo = ChannelList?.SingleOrDefault(channelInfo => channelInfo.ChannelString.Equals(channel));
            CheckAndEnableUpdateFeature();
        }
        /// <summary>
        /// Update channel list
        /// </summary>
        public void RefreshChannels()
        {
            // Keeps the chosen frequency and only reapplies the switches, then tells the view to
            // reload its dropdown from GetChannelNameList.
            var selectedFrequency = _wifiInfoUseCase.GetAvailableFrequencyList(_wiFiRegionRestrictionInfo).SingleOrDefault(frequencyData => _changedWiFiFrequency.Equals(AppUtils.GetEnumDescription(frequencyData)));
            var frequency = selectedFrequency;
            ChannelList = _wifiInfoUseCase.GetChannelsForFrequencyWithRestriction(frequency, _wiFiRegionRestrictionInfo, IncludeIndoorOnly, IncludeDFSChannel);
            _reloadChannelCallback?.Invoke();
        }
        /// <summary>
        /// Restriction change triggers prepare channel list 
        /// </summary>
        /// <param name="newValue"></param>
        public void WiFiRestrictionValueChanged(object newValue)
        {
            // The argument is not used; the switch values are read from the bound
            // IncludeIndoorOnly and IncludeDFSChannel properties. Validation runs again because
            // the new list may have fewer than two channels.
            RefreshChannels();
            CheckAndEnableUpdateFeature();
        }
        /// <summary>
        /// Enables update feature of update available action and other validation
        /// </summary>
        public void CheckAndEnableUpdateFeature()
        {
            // Worked cases: if the scanner is on channel 6 and the user picks 6, there is no
            // change; picking 11 is a change; picking an automatic channel always counts as a
            // change. With no pick, a change is reported only when the current channel is
            // automatic. The result is then gated, so a one-channel list on a non-Auto frequency
            // keeps the update action off.
            bool channelDiff = false;
            if (_changedChannelInfo != null)
            {
                channelDiff = _currentChannelInfo == null || !(_currentChannelInfo.Channel == _changedChannelInfo.Channel) || WiFiSettingsUtils.IsAutomaticChannel(_changedChannelInfo.Channel);
            }
            else
            {
                channelDiff = _currentChannelInfo != null && WiFiSettingsUtils.IsAutomaticChannel(_currentChannelInfo.Channel);
            }
            IsConfigurationChanged = _hasValidChannelInNonAutomaticFrequency && channelDiff;

        }

        /// <summary>
        /// Because unsubscribing happens here, the handler stays registered until the garbage
        /// collector finalizes this instance.
        /// </summary>
        ~AdvanceSettingsViewModel()
        {
            MessagingCenter.Unsubscribe<WifiInfoRepo, WifiSettingInfo>(this, "WifiChannelFetchComplete");
        }

        public List<DropdownItem> GetFrequencyNameList()
        {
            // A frequency with no description gets an empty title.
            return _wifiInfoUseCase.GetAvailableFrequencyList(_wiFiRegionRestrictionInfo).Select(frequency => new DropdownItem() { Title = AppUtils.GetEnumDescription(frequency) ?? "" }).ToList();
        }

        public List<DropdownItem> GetChannelNameList()
        {
            // Returns an empty list rather than null when no channel list is loaded.
            return ChannelList?.Select(channelInfo => new DropdownItem() { Title = channelInfo.ChannelString }).ToList() ?? new List<DropdownItem>();
        }



    }
}
