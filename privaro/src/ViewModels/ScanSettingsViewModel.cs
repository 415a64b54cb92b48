/*
 * Loads the scanner's available scan presets, the current scan and image settings and the white
 * balance choices on a background task. Then, on the main thread, it selects the matching duration
 * and mode and raises OnDataLoadComplete with the load result. LoadData must run first, because
 * OnScanTimeUpdated and OnScanModeUpdated read the per-mode duration table and the available
 * settings it fills, and both look up a new CurrentScanSetting from a duration and a mode.
 * Choosing a duration can force or free a mode button, and each such change refreshes the point
 * count, the spacing and an estimated scan time computed off the main thread. SaveSettingsChanges
 * writes the scan setting and, only if that succeeds, the image settings with the current image
 * and HDR toggles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Brimeto.Brasatec.Interfaces.Scanner;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class ScanSettingsViewModel : BasePageViewModel
    {
        /// <summary>
        /// Raised on the main thread once loading ends; the argument tells whether the available
        /// scan settings were read.
        /// </summary>
        public event EventHandler<bool> OnDataLoadComplete;

        /// <summary>
        /// Maps each mode to the durations it supports, as plain ScanTime values; the background
        /// load fills both keys and OnScanTimeUpdated indexes them directly, so that method relies
        /// on a successful load.
        /// </summary>
        private IDictionary<PresetType, List<int>> _scanModeWithTimes = new Dictionary<PresetType, List<int>>();
        private ScanSettingsUseCase _scanSettingsUseCase;
        private ScanImageSettingsUseCase _scanImageSettingsUseCase;
        private ScanningUseCase _scanningUseCase;
        private List<ScanSetting> _availableScanSettings;

        /// <summary>
        /// Mode used for the next settings lookup; it holds the enum's default until a duration or
        /// mode update assigns it.
        /// </summary>
        private PresetType _selectedScanMode;
        /// <summary>
        /// Setting matching the chosen mode and duration; it is null until a load succeeds, and
        /// SaveSettingsChanges and the analytics call do nothing while it is null.
        /// </summary>
        public ScanSetting CurrentScanSetting;
        public ScanImageSettingsInfo CurrentScanImageSettings;
        private List<ScanTimeInfo> _scanTimes;
        private string _numberOfPoints = string.Empty;
        private Constant.ScanModeButtonState _standardModeState;
        private Constant.ScanModeButtonState _highSensitivityModeState;
        private bool _isSpaceDetailsAvailable;
        private ScanSpacingDetail _spacingDetail = new ScanSpacingDetail();
        /// <summary>
        /// -1 means no scan number was given; the background load then asks for the active scan's
        /// id and keeps -1 if there is none.
        /// </summary>
        private int _scanNumber = -1;
        private string _scanTime = string.Empty;
        private bool _isImageEnabled;
        private bool _isHDREnabled;
        private bool _isSpaceOptionShown;

        public List<ScanTimeInfo> ScanTimes
        {
            get => _scanTimes;
            set
            {
                _scanTimes = value;
                OnPropertyChanged(nameof(ScanTimes));
            }
        }

        public Constant.ScanModeButtonState StandardModeState
        {
            get => _standardModeState;
            set
            {
                _standardModeState = value;
                OnPropertyChanged(nameof(StandardModeState));
            }
        }

        public Constant.ScanModeButtonState HighSensitivityModeState
        {
            get => _highSensitivityModeState;
            set
            {
                _highSensitivityModeState = value;
                OnPropertyChanged(nameof(HighSensitivityModeState));
            }
        }

        public string NumberOfPoints
        {
            get => _numberOfPoints;
            set
            {
                _numberOfPoints = value;
                OnPropertyChanged(nameof(NumberOfPoints));
            }
        }

        public ScanSpacingDetail SpacingDetail
        {
            get => _spacingDetail;
            set
            {
                _spacingDetail = value;
                OnPropertyChanged(nameof(SpacingDetail));
            }
        }

        public bool IsSpaceDetailsAvailable
        {
            get => _isSpaceDetailsAvailable;
            set
            {
                _isSpaceDetailsAvailable = value;
                OnPropertyChanged(nameof(IsSpaceDetailsAvailable));
            }
        }

        public bool IsImageEnabled
        {
            get => _isImageEnabled;
            set
            {
                _isImageEnabled = value;
                // Switching images off clears HDR as well, and HDR's change is announced before
                // IsImageEnabled's.
                if (!_isImageEnabled)
                {
                    IsHDREnabled = false;
                }

                OnPropertyChanged(nameof(IsImageEnabled));
            }
        }

        public bool IsHDREnabled
        {
            get => _isHDREnabled;
            set
            {
                _isHDREnabled = value;
                OnPropertyChanged(nameof(IsHDREnabled));
            }
        }

        public bool IsSpaceOptionShown
        {
            get => _isSpaceOptionShown;
            set
            {
                _isSpaceOptionShown = value;
                OnPropertyChanged(nameof(IsSpaceOptionShown));
                // SpacingOptionToggleText is computed from this flag, so it is announced here as
                // well.
                OnPropertyChanged(nameof(SpacingOptionToggleText));
            }
        }

        public List<ImageWhiteBalanceInfo> WhiteBalanceInfoList = new List<ImageWhiteBalanceInfo>();

        public string ScanName
        {
            get
            {
                // Zero or negative numbers, including the -1 default, show the bare label; 3, for
                // example, shows the label, a space and 3.
                if (_scanNumber <= 0)
                {
                    return AppResources.Scan;
                }
                else
                {
                    return string.Format("{0} {1}", AppResources.Scan, _scanNumber);
                }
            }
        }

        public string ScanTime
        {
            get => _scanTime;
            set
            {
                _scanTime = value;
                OnPropertyChanged(nameof(ScanTime));
            }
        }

        public string SpacingOptionToggleText => IsSpaceOptionShown ? AppResources.ShowlessText : AppResources.ShowMoreText;

        public ScanSettingsViewModel(int scanNumber)
        {
            _scanSettingsUseCase = new ScanSettingsUseCase();
            _scanImageSettingsUseCase = new ScanImageSettingsUseCase();
            _scanningUseCase = new ScanningUseCase();
            _scanNumber = scanNumber;
        }

        public void LoadData()
        {
            // Both buttons start NotAllowed, so nothing can be picked until the background load
            // marks the modes; this method returns before that load ends.
            StandardModeState = Constant.ScanModeButtonState.NotAllowed;
            HighSensitivityModeState = Constant.ScanModeButtonState.NotAllowed;
            OnPropertyChanged(nameof(ScanName));
            GetScanSettingsDataAndInitialize();
        }

        /// <summary>
        /// Sets the mode buttons from the chosen duration. If both modes offer it, a NotAllowed
        /// button becomes Allowed and a Selected button keeps its mode as the selection. If only
        /// one mode offers it, that mode is forced and Selected. If neither does, the mode is left
        /// unchanged.
        /// </summary>
        public void OnScanTimeUpdated(ScanTimeInfo selectedTimeInfo)
        {
            // Example: if Standard offers 5 and 10 and HighDensity offers 10 and 20, choosing 10
            // takes this branch, choosing 5 forces Standard and choosing 20 forces HighDensity.
            if (_scanModeWithTimes[PresetType.Standard].Contains(selectedTimeInfo.ScanTime) &&
                _scanModeWithTimes[PresetType.HighDensity].Contains(selectedTimeInfo.ScanTime))
            {
                if (StandardModeState == Constant.ScanModeButtonState.NotAllowed)
                {
                    StandardModeState = Constant.ScanModeButtonState.Allowed;
                }
                else if (StandardModeState == Constant.ScanModeButtonState.Selected)
                {
                    _selectedScanMode = PresetType.Standard;
                }

                if (HighSensitivityModeState == Constant.ScanModeButtonState.NotAllowed)
                {
                    HighSensitivityModeState = Constant.ScanModeButtonState.Allowed;
                }
                else if (HighSensitivityModeState == Constant.ScanModeButtonState.Selected)
                {
                    _selectedScanMode = PresetType.HighDensity;
                }
            }
            else if (_scanModeWithTimes[PresetType.Standard].Contains(selectedTimeInfo.ScanTime))
            {
                StandardModeState = Constant.ScanModeButtonState.Selected;
                HighSensitivityModeState = Constant.ScanModeButtonState.NotAllowed;
                _selectedScanMode = PresetType.Standard;
            }
            else if (_scanModeWithTimes[PresetType.HighDensity].Contains(selectedTimeInfo.ScanTime))
            {
                StandardModeState = Constant.ScanModeButtonState.NotAllowed;
                HighSensitivityModeState = Constant.ScanModeButtonState.Selected;
                _selectedScanMode = PresetType.HighDensity;
            }
            else
            {
                // Here _selectedScanMode keeps its previous value, so the lookup below still uses
                // the last mode.
                StandardModeState = Constant.ScanModeButtonState.NotAllowed;
                HighSensitivityModeState = Constant.ScanModeButtonState.NotAllowed;
            }
            // Looked up with whatever mode the branches above settled on; if the lookup yields
            // null, points and spacing keep their previous values.
            CurrentScanSetting = _scanSettingsUseCase.GetScanSettingWith(_availableScanSettings, _selectedScanMode, selectedTimeInfo);
            UpdatePointsAndSpacing(CurrentScanSetting);
            
            // The estimate depends on the setting and on the image and HDR toggles, so it is
            // recomputed after every duration change.
            UpdateScanTimeBasedOnCurrentSettings();
        }

        public void OnScanModeUpdated(PresetType updatedPresetType)
        {
            // Choosing the mode that is already selected does nothing; otherwise the old mode's
            // button drops to Allowed and the new one becomes Selected.
            if (_selectedScanMode != updatedPresetType)
            {
                SetScanModeState(_selectedScanMode, Constant.ScanModeButtonState.Allowed);
                _selectedScanMode = updatedPresetType;
                SetScanModeState(updatedPresetType, Constant.ScanModeButtonState.Selected);
                if(CurrentScanSetting != null)
                {
                    // Keeps the current duration and looks up the setting for the new mode at that
                    // duration.
                    CurrentScanSetting = _scanSettingsUseCase.GetScanSettingWith(_availableScanSettings, updatedPresetType, CurrentScanSetting.ScanTime);
                    UpdatePointsAndSpacing(CurrentScanSetting);
                }
                UpdateScanTimeBasedOnCurrentSettings();
            }
        }

        public bool SaveSettingsChanges()
        {
            var isSettingSaved = false;
            // Nothing is written unless both settings were loaded; in that case the method returns
            // false.
            if (CurrentScanSetting != null && CurrentScanImageSettings != null)
            {
                isSettingSaved = _scanSettingsUseCase.SaveScanSetting(CurrentScanSetting);
                CurrentScanImageSettings.IsHDREnabled = IsHDREnabled;
                CurrentScanImageSettings.IsScanImageEnabled = IsImageEnabled;
                // && short-circuits, so the image settings are saved only when the scan setting
                // was saved, and the result is true only if both succeed; the toggles are copied
                // in either way.
                isSettingSaved = isSettingSaved && _scanImageSettingsUseCase.SaveImageSettings(CurrentScanImageSettings);
            }

            return isSettingSaved;
        }

        public void UpdateSelectedWhiteBalanceInfo(ImageWhiteBalanceInfo whiteBalanceInfo)
        {
            // Only changes the in-memory image settings, which reach storage through
            // SaveSettingsChanges; it assumes CurrentScanImageSettings was loaded.
            if (whiteBalanceInfo != null)
            {
                CurrentScanImageSettings.WhiteBalance = whiteBalanceInfo;
            }
        }

        public async Task TrackAnalyticsScanSettings()
        {
            // Reports the values held in CurrentScanImageSettings, which take up the image and HDR
            // toggles only when SaveSettingsChanges copies them in.
            if (CurrentScanSetting != null && CurrentScanImageSettings != null)
            {
                var scanModeString = CurrentScanSetting.ScanPresetType == PresetType.HighDensity ? AppResources.ScanModeHighSensitivity : AppResources.ScanModeStandard;
                await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROScanSettingsEvent.CreateEvent(CurrentScanImageSettings.IsScanImageEnabled,
                    CurrentScanImageSettings.IsHDREnabled,
                    CurrentScanSetting.ScanTime.Title,
                    scanModeString,
                    CurrentScanImageSettings.WhiteBalance.Title));
            }
        }

        private void GetScanSettingsDataAndInitialize()
        {
            // Runs on a worker thread, so the property setters below raise their notifications off
            // the main thread; only the final step is sent to the main thread.
            Task.Run(() =>
            {
                WhiteBalanceInfoList = _scanImageSettingsUseCase.GetSupportedWhiteBalanceList();
                CurrentScanImageSettings = _scanImageSettingsUseCase.GetCurrentImageSettings();
                // If the image settings cannot be read, the toggles keep their defaults and no
                // white balance entry is marked.
                if (CurrentScanImageSettings != null)
                {
                    IsImageEnabled = CurrentScanImageSettings.IsScanImageEnabled;
                    IsHDREnabled = CurrentScanImageSettings.IsHDREnabled;
                    MarkCurrentSettingsInWhiteBalanceList(CurrentScanImageSettings?.WhiteBalance);
                }

                // On failure the duration list, the current setting and the per-mode table stay
                // unset, and the main-thread step skips the initial selection.
                var (isSuccess, availableScanSettings) = _scanSettingsUseCase.GetAvailableScanSettings();
                if (isSuccess)
                {
                    _availableScanSettings = availableScanSettings;
                    _scanSettingsUseCase.UpdateSpacingDetails(_availableScanSettings, AppResources.Spacing);
                    ScanTimes = _scanSettingsUseCase.GetScanTimes(_availableScanSettings);
                    CurrentScanSetting = _scanSettingsUseCase.GetCurrentScanSetting();
                    _scanSettingsUseCase.UpdateSpacingDetailsInSetting(CurrentScanSetting, AppResources.Spacing);
                    // A null duration list for a mode becomes an empty list, so that mode then
                    // matches no duration.
                    _scanModeWithTimes.Add(PresetType.Standard, _scanSettingsUseCase.GetScanTimesForMode(PresetType.Standard)?.Select(time => time.ScanTime).ToList() ?? new List<int>());
                    _scanModeWithTimes.Add(PresetType.HighDensity, _scanSettingsUseCase.GetScanTimesForMode(PresetType.HighDensity)?.Select(time => time.ScanTime).ToList() ?? new List<int>());
                }

                if (_scanNumber == -1)
                {
                    _scanNumber = _scanningUseCase.GetActiveScanInfo()?.scanId ?? -1;
                }

                // The initial estimate uses the parameterless overload; later changes use the
                // overload that takes the setting and the image and HDR toggles.
                var scanTimeSpan = _scanSettingsUseCase.GetEstimatedScanTime();
                ScanTime = AppUtils.GetFormattedScanTime(scanTimeSpan);

                // The initial selection and the completion event run on the main thread after all
                // the data above is read, so listeners see a filled view model.
                Device.BeginInvokeOnMainThread(() =>
                {
                    OnPropertyChanged(nameof(ScanName));
                    if (isSuccess)
                    {
                        SetupInitialSettingsData(ScanTimes, CurrentScanSetting);
                    }
                    OnDataLoadComplete?.Invoke(this, isSuccess);
                });
            });
        }

        private void SetupInitialSettingsData(List<ScanTimeInfo> scanTimes, ScanSetting currentScanSettings)
        {
            // Does nothing when there are no durations or no current setting, which leaves both
            // mode buttons NotAllowed.
            if (scanTimes?.Count > 0 && currentScanSettings != null)
            {
                // All is used only to visit every item; the lambda always returns true, so the
                // walk never stops early. An item is selected when its title equals the title of
                // the current setting's duration.
                scanTimes?.All((scanTimeInfo) =>
                {
                    scanTimeInfo.IsSelected = scanTimeInfo.Title.Equals(currentScanSettings.ScanTime?.Title);
                    return true;
                });

                // The stored mode is marked Selected before OnScanTimeUpdated runs, so when both
                // modes offer the stored duration that method keeps this mode as the selection;
                // for a stored HighDensity, Standard goes from NotAllowed to Allowed and
                // HighDensity stays Selected.
                SetScanModeState(currentScanSettings.ScanPresetType, Constant.ScanModeButtonState.Selected);

                OnScanTimeUpdated(currentScanSettings.ScanTime);

                // Spacing details are shown only when the current setting carries them.
                if (currentScanSettings.SpacingDetail != null)
                {
                    IsSpaceDetailsAvailable = true;
                    UpdatePointsAndSpacing(currentScanSettings);
                }
            }
        }

        private void SetScanModeState(PresetType presetType, Constant.ScanModeButtonState state)
        {
            switch (presetType)
            {
                case PresetType.Standard:
                    StandardModeState = state;
                    break;

                case PresetType.HighDensity:
                    HighSensitivityModeState = state;
                    break;

                // Any other preset leaves neither mode selectable.
                default:
                    StandardModeState = Constant.ScanModeButtonState.NotAllowed;
                    HighSensitivityModeState = Constant.ScanModeButtonState.NotAllowed;
                    break;
            }
        }

        private void UpdatePointsAndSpacing(ScanSetting scanSetting)
        {
            // A null setting leaves the shown points and spacing unchanged.
            if (scanSetting != null)
            {
                NumberOfPoints = AppUtils.GetFormattedNumberOfPoints(scanSetting.Points);
                SpacingDetail = scanSetting.SpacingDetail;
            }
        }

        private void MarkCurrentSettingsInWhiteBalanceList(ImageWhiteBalanceInfo currentWBInfo)
        {
            if (currentWBInfo != null)
            {
                // Select runs lazily, so the ToList call below is what actually sets IsSelected on
                // each entry whose mode matches; entries that do not match are left as they are.
                var selectedInfo = WhiteBalanceInfoList?.Where(whiteBalanceInfo => whiteBalanceInfo.WhiteBalanceMode == currentWBInfo.WhiteBalanceMode)
                    .Select((ImageWhiteBalanceInfo selectedWBInfo) =>
                {
                    selectedWBInfo.IsSelected = true;
                    return selectedWBInfo;
                });
                selectedInfo?.ToList();
            }
        }

        public void UpdateScanTimeBasedOnCurrentSettings() 
        {
            if (CurrentScanSetting != null)
            {
                // The estimate is computed on a worker thread and ScanTime is set on the main
                // thread; with no setting chosen, the shown time stays as it is.
                Task.Run(() =>
                {
                    var scanTimeSpan = _scanSettingsUseCase.GetEstimatedScanTime(CurrentScanSetting, IsImageEnabled, IsHDREnabled);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ScanTime = AppUtils.GetFormattedScanTime(scanTimeSpan);
                    });
                });
            }
        }
    }
}
