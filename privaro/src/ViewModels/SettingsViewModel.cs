/*
 * Backs a settings screen in which app options such as unit type, sounds and notifications persist
 * through Xamarin.Essentials Preferences, while the self-leveling and LED toggles send diagnostics
 * commands to the scanner. The diagnostics flags are read once in the constructor. Their setters
 * do not store the value: they send a command on a worker thread and, on the main thread, store
 * the value only if the scanner accepted it. The constructor can also load the image overlap
 * levels, title each one and mark the current choice, which UpdateSelectedImageOverlapInfo
 * replaces only after a successful save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class SettingsViewModel : ScannerDetailsViewModel
    {
        /// <summary>
        /// Raised on the main thread with a title and a message when the scanner rejects a
        /// diagnostics change.
        /// </summary>
        public event EventHandler<(string, string)> OnReceiveSettingConfirgurationError;

        /// <summary>
        /// Carries the idle flag passed to OnScannerStateChanged.
        /// </summary>
        public event EventHandler<bool> OnScannerStatusChanged;

        private List<IRadioOption> _settingUnitOptionList;

        public List<DropdownItem> DecimalOptionList { get; set; }

        public Constant.SettingUnitType SettingsUnit { get; set; }

        /// <summary>
        /// Stored under the UnitType key; 1 is returned when nothing has been stored yet.
        /// </summary>
        private int SelectedUnitOptionValue { get => Preferences.Get("UnitType", 1); set => Preferences.Set("UnitType", value); }
        
        public bool IsSoundsEnabled
        {
            // Defaults to true when unset; reads and writes go straight to Preferences with no
            // change notification.
            get => Preferences.Get("SoundEnabled", true);
            set => Preferences.Set("SoundEnabled", value);
        }

        private bool _isSelfLevelingEnabled;
        public bool IsSelfLevelingEnabled
        {
            get => _isSelfLevelingEnabled;
            set 
            {
                // Setting the same value does nothing; a different value is sent to the scanner,
                // and the backing field changes only if the scanner accepts it.
                if (_isSelfLevelingEnabled != value)
                {
                    SetDiagnosticsSettingsStatusForCommand(value, Constant.DiagnosticsCommandId.SelfLeveling, nameof(IsSelfLevelingEnabled));
                }
            }
        }

        private bool _isLEDColorEnabled;
        public bool IsLEDColorEnabled
        {
            get => _isLEDColorEnabled;
            set
            {
                if (_isLEDColorEnabled != value)
                {
                    SetDiagnosticsSettingsStatusForCommand(value, Constant.DiagnosticsCommandId.LEDColor, nameof(IsLEDColorEnabled));
                }
            }
        }

        private bool _isLEDLevellingEnabled;
        public bool IsLEDLevellingEnabled
        {
            get => _isLEDLevellingEnabled;
            set
            {
                if (_isLEDLevellingEnabled != value)
                {
                    SetDiagnosticsSettingsStatusForCommand(value, Constant.DiagnosticsCommandId.LEDLevellingGuide, nameof(IsLEDLevellingEnabled));
                }
            }
        }

        public void SetDiagnosticsSettingsStatusForCommand(bool value,Constant.DiagnosticsCommandId commandId, string propertyName)
        {
            // The hardware call runs on a worker thread and its result is handled on the main
            // thread.
            Task.Run(() =>
            {
                ScannerEventStatus EventStatus = _hardwareDetailUseCase.SetDiagnosticsSettingsStatusForCommand(value, (uint)commandId);
                Device.BeginInvokeOnMainThread(() =>
                {
                    // On failure the backing field keeps its old value; the property change raised
                    // below in either case lets bound controls read that value back, so a rejected
                    // toggle shows its previous state.
                    if (!EventStatus.status)
                    {
                        OnReceiveSettingConfirgurationError?.Invoke(this, (AppResources.Error, AppResources.UpdateSettingsErrorText));
                    }
                    else
                    {
                        switch (commandId)
                        {
                            case Constant.DiagnosticsCommandId.LEDColor:
                                _isLEDColorEnabled = value;
                                LorbeVioUseCase.SendAnalyticsEvent(TELVITROGeneralSettingEvent.CreateEvent("SETTINGS_LED_STATUS", "ledStatus", _isLEDColorEnabled.ToString()));
                                break;
                            case Constant.DiagnosticsCommandId.SelfLeveling:
                                _isSelfLevelingEnabled = value;
                                LorbeVioUseCase.SendAnalyticsEvent(TELVITROGeneralSettingEvent.CreateEvent("SETTINGS_SELF_LEVELING", "selfLevelingStatus", _isSelfLevelingEnabled.ToString()));
                                break;
                            // This command updates its flag but sends no analytics event.
                            case Constant.DiagnosticsCommandId.LEDLevellingGuide:
                                _isLEDLevellingEnabled = value;
                                break;
                        }
                    }

                    OnPropertyChanged(propertyName);
                });  
            });
        }

        public bool IsNotificationEnabled
        {
            get => Preferences.Get("NotificationEnabled", true);
            set
            {
                Preferences.Set("NotificationEnabled", value);
                TrackAnalyticsNotification(value);
            }
        }

        HardwareDetailUseCase _hardwareDetailUseCase;

        public ImageOverlapInfo CurrentImageOverlapSettings;
        public List<ImageOverlapInfo> ImageOverlapInfoList = new List<ImageOverlapInfo>();
        ScanImageSettingsUseCase _scanImageSettingsUseCase;

        public SettingsViewModel(bool loadImageSettings = true)
        {
            DecimalOptionList = new List<DropdownItem>
            {
                new DropdownItem(".1"),
                new DropdownItem(".01"),
                new DropdownItem(".001"),
                new DropdownItem(".0001"),
            };
            _hardwareDetailUseCase = new HardwareDetailUseCase();
            _scanImageSettingsUseCase = new ScanImageSettingsUseCase();
            // The initial diagnostics flags are read synchronously here, while changes go through
            // the background path in SetDiagnosticsSettingsStatusForCommand.
            _isLEDColorEnabled = _hardwareDetailUseCase.GetDiagnosticsSettingsStatusForCommand(1030u);
            _isLEDLevellingEnabled = _hardwareDetailUseCase.GetDiagnosticsSettingsStatusForCommand(1031u);
            _isSelfLevelingEnabled = _hardwareDetailUseCase.GetDiagnosticsSettingsStatusForCommand(1027u);
            // With loadImageSettings false the overlap list stays empty and the current overlap
            // stays null, so UpdateSelectedImageOverlapInfo then returns false.
            if (loadImageSettings)
            {
                CurrentImageOverlapSettings = _scanImageSettingsUseCase.GetImageOverlapSettings();
                ImageOverlapInfoList = _scanImageSettingsUseCase.GetImageOverlapLevels();
                UpdateImageOverLapTitle();
                if (CurrentImageOverlapSettings != null)
                {
                    MarkCurrentSettingsInOverlapList();
                }
                else
                {
                    // When no stored overlap can be read, OverlapType0 becomes the current choice
                    // and no list entry is marked.
                    CurrentImageOverlapSettings = new ImageOverlapInfo(Constant.ImageOverlapType.OverlapType0);
                }
            }
        }

        public void UpdateImageOverLapTitle()
        {
            // Titles depend on the HDR status read here; each is a fixed numeric prefix followed
            // by the formatted extra time for that overlap, and any other overlap type gets an
            // empty title.
            var currentHDRStatus = _scanImageSettingsUseCase.GetScannerImageHDRStatus();
            ImageOverlapInfoList.ForEach((ImageOverlapInfo imageOverlapInfoItem) =>
            {
                switch (imageOverlapInfoItem.OverlapValue)
                {
                    case Constant.ImageOverlapType.OverlapType0:
                        imageOverlapInfoItem.Title = "15" + AppUtils.GetFormattedImageOverlapExtraTimeString(_scanImageSettingsUseCase.GetExtraTimeStringForOverlap(currentHDRStatus, Constant.ImageOverlapType.OverlapType0));
                        break;
                     case Constant.ImageOverlapType.OverlapType2:
                        imageOverlapInfoItem.Title = "30" + AppUtils.GetFormattedImageOverlapExtraTimeString(_scanImageSettingsUseCase.GetExtraTimeStringForOverlap(currentHDRStatus, Constant.ImageOverlapType.OverlapType2));
                        break;
                    default:
                        imageOverlapInfoItem.Title = string.Empty;
                        break;
                }
            });
        }

        void MarkCurrentSettingsInOverlapList()
        {
            // Where and Select are lazy, so ToList forces IsSelected to be set on every entry
            // whose overlap value matches the current one; other entries are not cleared.
            ImageOverlapInfoList?.Where((ImageOverlapInfo overlapInfo) =>
            {
                return overlapInfo.OverlapValue == CurrentImageOverlapSettings.OverlapValue;
            }).Select((ImageOverlapInfo overlapInfo) =>
            {
                overlapInfo.IsSelected = true;
                return overlapInfo;
            }).ToList();
        }

        public string GetProcessedSelectedOptionText(string optionTitle)
        {
            // Keeps the text before the first " ("; for "Option (extra)" this gives "Option", and
            // a title without that separator is returned whole. optionTitle must not be null.
            string[] splitOptionArray = optionTitle.Split(new[] { " (" }, StringSplitOptions.None);
            return splitOptionArray.FirstOrDefault();
        }

        public bool UpdateSelectedImageOverlapInfo(ImageOverlapInfo imageOverlapInfo)
        {
            var isOverlapSaved = false;
            if (imageOverlapInfo != null && CurrentImageOverlapSettings != null)
            {
                // CurrentImageOverlapSettings is replaced only after the save succeeds, so a
                // failed save leaves the previous choice in place.
                isOverlapSaved = _scanImageSettingsUseCase.SaveImageOverlapSettings(imageOverlapInfo);
                if (isOverlapSaved)
                {
                    CurrentImageOverlapSettings = imageOverlapInfo;
                }
            }

            return isOverlapSaved;
        }

        public void UpdateSettingUnitOptions(List<IRadioOption> unitOptions)
        {
            // Must run before SelectSettingUnit, which walks this list; the stored unit is then
            // applied to the new options.
            _settingUnitOptionList = unitOptions;
            SelectSettingUnit(SelectedUnitOptionValue);
        }

        public void SelectSettingUnit(int optionValue)
        {
            // Each option whose value matches is selected and the others are cleared; the
            // preference is written only on a match, so an unknown value deselects every option
            // and leaves the stored unit unchanged.
            foreach (var radioButtonOption in _settingUnitOptionList)
            {
                if (radioButtonOption.Value == optionValue)
                {
                    radioButtonOption.IsSelected = true;
                    SelectedUnitOptionValue = radioButtonOption.Value;
                }
                else
                {
                    radioButtonOption.IsSelected = false;
                }
            }
        }

        public string ScannerFirmware
        {
            get
            {
                // Returns an empty string when the use case or its result is null.
                return _hardwareDetailUseCase?.GetScannerFirmware() ?? string.Empty;
            }
        }

        public string ScannerSerialNumber
        {
            get
            {
                return _hardwareDetailUseCase?.GetScannerSerialNumber() ?? string.Empty;
            }
        }

        /// <summary>
        /// The idle flag from the base class is passed on unchanged to OnScannerStatusChanged
        /// subscribers.
        /// </summary>
        protected override void OnScannerStateChanged(bool isScannerIdle)
        {
            OnScannerStatusChanged?.Invoke(this, isScannerIdle);
        }

        public async Task TrackAnalyticsImageOverlapSettings(string numberOfImagesOption)
        {
            await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROGeneralSettingEvent.CreateEvent("SETTINGS_NUMBER_OF_IMAGES", numberOfImagesOption));
        }

        public async Task TrackAnalyticsFormatSDCard()
        {
            // The serial number is read from the scanner at the time of the call.
            await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROGeneralSettingEvent.CreateEvent("SETTINGS_FORMAT_SD_CARD", "scannerSerialNumber", ScannerSerialNumber));
        }

        public void TrackAnalyticsNotification(bool status)
        {
            LorbeVioUseCase.SendAnalyticsEvent(TELVITROGeneralSettingEvent.CreateEvent("SETTINGS_NOTIFICATION_CHANGED", "notificationOptionStatus", status.ToString()));
        }
    }
}
