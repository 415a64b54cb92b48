/*
 * View model for the new-scan screen. It turns the view's start, stop and pause/resume actions
 * into calls on a scanning use case, and turns scanner messages received through MessagingCenter
 * into a ScanStatus. Every assignment to ScanningStatus runs HandleControls, which sets the
 * visibility flags, the pause permission and the progress text that the view binds to. Progress
 * messages move a percentage ring and a remaining-time display only while a scan is running and no
 * stop has been asked for. RegisterUpdates must be called before any scanner message can reach the
 * view model, and DeregisterUpdates detaches every subscription it made. _isScanCompleted links
 * the 100% progress step to the later stop message, so a finished scan is first shown as completed
 * and only then reset.
 */
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.Utility;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Vision;
using Xamarin.Essentials;
using Xamarin.Forms;
using static privaro.Constants.Constant;

namespace privaro.ViewModels
{
    public class NewScanViewModel : BasePageViewModel
    {
        // MARK: Private variables
        private ScanMainViewStatus _scanMainViewStatus;
        /// <summary>
        /// Remaining-time parts, each filled by AppUtils.FormatTime in UpdateTimerUI.
        /// </summary>
        private string _scanTimeMinutes;
        private string _scanTimeSeconds;
        /// <summary>
        /// Holds either the Sec or the Min label; UpdateTimerUI chooses which.
        /// </summary>
        private string _timeUnit;
        /// <summary>
        /// Fraction from 0 to 1, because SetScanTextBasedOnProgress divides the percentage by 100.
        /// </summary>
        private float _scanProgress;
        private bool _showProgress;
        /// <summary>
        /// Percentage bands used by SetScanTextBasedOnProgress: above 0 and below 90 shows scanning
        /// or capturing text, 90 up to but not including 100 shows LittleLonger, and 100 or more
        /// completes the scan. For example, 95 falls in the second band.
        /// </summary>
        private const int InitializeLowRange = 0;
        private const int LittleLowRange = 90;
        private const int CompletedHighRange = 100;
        /// <summary>
        /// Readonly and not set by the constructor, so it holds 0; UpdateTimerUI compares the
        /// minute part of the remaining time against it.
        /// </summary>
        private readonly int _minValue;
        private readonly string Sec = "SECONDS";
        private readonly string Min = "MINUTES";

        /// <summary>
        /// Every scan command, session id and file-event registration in this class goes through
        /// this instance.
        /// </summary>
        private readonly ScanningUseCase scanningUseCase;

        /// <summary>
        /// Project the scan is started for. GetActiveScanDetailsIfRequired may replace it with the
        /// project of the scanner's active scan.
        /// </summary>
        private string _projectName;
        
        private readonly ScanSettingsUseCase _scanSettingUseCase;
        private readonly ScanImageSettingsUseCase _scanImageSettingsUseCase;
        private readonly ScannerStatusUseCase _scannerStatusUseCase;

        /// <summary>
        /// -1 means no scan number is known, and NextScanName then shows only the scan label.
        /// </summary>
        private int _nextScanNumber = -1;
        private ScanStatus _scanState;
        private bool _isScanControlsAvailable;
        private bool _isScanFinishOptionVisible;
        private bool _isScanProgressOptionVisible;
        private bool _isScanPaused;
        private string _scanModeText;
        /// <summary>
        /// A plain field: SetInitialValues raises ScanImageSettingImage by hand after changing it.
        /// </summary>
        private bool _isScanImageEnabled;
        /// <summary>
        /// Public field without change notification. SetStateAsScanCompleted sets it to true.
        /// </summary>
        public bool IsScanProgressFinished = false;

        /// <summary>
        /// These defaults start the screen in the ready state: closing, settings, the start option
        /// and navigation are all available.
        /// </summary>
        private bool _isCloseAllowed = true;
        private bool _isScanSettingAvailable = true;
        private bool _isScanStartOptionVisible = true;
        private bool _isNavigationAllowed = true;
        private string _scanProgressText = string.Empty;
        private string _scanTimeText = string.Empty;
        private bool _isPauseAllowed;
        private bool _isInitializing;
        private bool _isHDREnabled;
        /// <summary>
        /// Set when post-processing begins, so that resume and low-percentage progress text read
        /// CapturingImages instead of Scanning. It is cleared when the main view returns to
        /// ReadyForScan.
        /// </summary>
        private bool _isCaptureImageStarted;
        /// <summary>
        /// Stored from the use case's file events and logged; nothing else in this class reads
        /// them.
        /// </summary>
        private IScanFileInfo _scanFileInfo;
        private IPanoramaFileInfo _panoramaFileInfo;
        /// <summary>
        /// Set when progress reaches 100 or the status becomes ScanCompleted. The ScannerStop
        /// handler and ReviewScanListIfNeeded read it, and ResetScanTimeUI clears it.
        /// </summary>
        private bool _isScanCompleted;
        /// <summary>
        /// Last percentage received. It lets UpdateScanCompletePercentage redraw the ring after the
        /// settings screen closes, and SetStateAsScanCompleted sets it back to 0.
        /// </summary>
        private double _scanPrevProgress;

        // MARK: Public Properties

        private ScanMainViewStatus ScanMainViewStatus
        {
            get => _scanMainViewStatus;
            set
            {
                _scanMainViewStatus = value;
                UpdateScanMainView(value);
            }
        }

        public string ScanTimeMinutes
        {
            get => _scanTimeMinutes;
            set
            {
                _scanTimeMinutes = value;
                OnPropertyChanged("ScanTimeMinutes");
            }
        }

        public string ScanTimeSeconds
        {
            get => _scanTimeSeconds;
            set
            {
                _scanTimeSeconds = value;
                OnPropertyChanged("ScanTimeSeconds");
            }
        }

        public string TimeUnit
        {
            get => _timeUnit;
            set
            {
                _timeUnit = value;
                OnPropertyChanged("TimeUnit");
            }
        }

        public float ScanProgress
        {
            get => _scanProgress;
            set
            {
                _scanProgress = value;
                OnPropertyChanged("ScanProgress");
            }
        }

        public bool ShowProgress
        {
            get => _showProgress;
            set
            {
                _showProgress = value;
                OnPropertyChanged("ShowProgress");
                // Hiding the progress also empties the ring, so it starts at 0 the next time it is
                // shown.
                if (!value)
                {
                    ScanProgress = 0;
                }
            }
        }
        // MARK: public events

        public event EventHandler<string> OnScanningErrorOccured;

        public int NextScanNumber
        {
            get => _nextScanNumber;
            set
            {
                _nextScanNumber = value;
                // Only NextScanName is raised, because the view shows the derived name and not the
                // number.
                OnPropertyChanged("NextScanName");
            }
        }

        public string NextScanName
        {
            get
            {
                // Example: -1 gives just AppResources.Scan, and 3 gives AppResources.Scan followed
                // by a space and 3.
                if (NextScanNumber == -1)
                    return AppResources.Scan;
                else
                    return $"{AppResources.Scan} {NextScanNumber.ToString()}";
            }
        }

        public string ScanImageSettingImage
        {
            get
            {
                // The image file name depends only on the scan-image setting loaded by
                // SetInitialValues.
                return _isScanImageEnabled ? "ic_scan_image_on.png" : "ic_scan_image_off.png";
            }
        }

        public ScanStatus ScanningStatus
        {
            get => _scanState;
            set
            {
                _scanState = value;
                OnPropertyChanged("ScanningStatus");
                // Every assignment reruns HandleControls, even when the value is unchanged, which
                // resets the text and flags. StartScan therefore compares before assigning.
                HandleControls(value);
            }
        }

        public bool IsCloseAllowed
        {
            get => _isCloseAllowed;
            set
            {
                _isCloseAllowed = value;
                OnPropertyChanged("IsCloseAllowed");
            }
        }

        public bool IsScanControlsAvailable
        {
            get => _isScanControlsAvailable;
            set
            {
                _isScanControlsAvailable = value;
                OnPropertyChanged("IsScanControlsAvailable");
            }
        }

        public bool IsScanSettingAvailable
        {
            get => _isScanSettingAvailable;
            set
            {
                _isScanSettingAvailable = value;
                OnPropertyChanged("IsScanSettingAvailable");
            }
        }

        public bool IsScanStartOptionVisible
        {
            get => _isScanStartOptionVisible;
            set
            {
                _isScanStartOptionVisible = value;
                OnPropertyChanged("IsScanStartOptionVisible");
            }
        }

        public bool IsScanFinishOptionVisible
        {
            get => _isScanFinishOptionVisible;
            set
            {
                _isScanFinishOptionVisible = value;
                OnPropertyChanged("IsScanFinishOptionVisible");
            }
        }

        public bool IsScanProgressOptionVisible
        {
            get => _isScanProgressOptionVisible;
            set
            {
                _isScanProgressOptionVisible = value;
                OnPropertyChanged("IsScanProgressOptionVisible");
            }
        }

        public bool IsScanPaused
        {
            get => _isScanPaused;
            set
            {
                _isScanPaused = value;
                OnPropertyChanged("IsScanPaused");
                // ProgressStatusColor is derived from this flag, so its binding is refreshed as
                // well.
                OnPropertyChanged("ProgressStatusColor");
            }
        }

        /// <summary>
        /// Colour of the progress ring: the pause fill while the scan is paused, the normal fill
        /// otherwise, both from the application resources.
        /// </summary>
        public Color ProgressStatusColor
        {
            get => (Color)Application.Current.Resources[IsScanPaused ? "PauseProgressFillColor" : "ProgressFillColor"];
        }

        public bool IsNavigationAllowed
        {
            get => _isNavigationAllowed;
            set
            {
                _isNavigationAllowed = value;
                OnPropertyChanged("IsNavigationAllowed");
            }
        }

        public string ScanProgressText
        {
            get => _scanProgressText;
            set
            {
                _scanProgressText = value;
                OnPropertyChanged("ScanProgressText");
            }
        }

        public string ScanModeText
        {
            get => _scanModeText;
            set
            {
                _scanModeText = value;
                OnPropertyChanged("ScanModeText");
            }
        }

        public string ScanTimeText
        {
            get => _scanTimeText;
            set
            {
                _scanTimeText = value;
                OnPropertyChanged("ScanTimeText");
            }
        }

        private string _currentScanRemainingTime => ScanTimeMinutes + ":" + ScanTimeSeconds;

        public bool IsPauseAllowed
        {
            get => _isPauseAllowed;
            set
            {
                _isPauseAllowed = value;
                OnPropertyChanged("IsPauseAllowed");
            }
        }

        public bool IsInitializing
        {
            get => _isInitializing;
            set
            {
                _isInitializing = value;
                OnPropertyChanged("IsInitializing");
            }
        }

        public bool IsHDREnabled
        {
            get => _isHDREnabled;
            set
            {
                _isHDREnabled = value;
                OnPropertyChanged("IsHDREnabled");
            }
        }

        public event EventHandler OnScanCompleteHandler;

        /// <summary>
        /// Bound to the pause/resume button; it toggles through PauseResumeScan.
        /// </summary>
        public ICommand PauseResumeScanCommand { private set; get; }

        /// <summary>  
        /// Initialzing Constructor  
        /// </summary> 
        public NewScanViewModel(string projectName)
        {
            // Each view model creates its own use case instances, so no use case state is shared
            // through this class.
            scanningUseCase = new ScanningUseCase();
            _scanSettingUseCase = new ScanSettingsUseCase();
            _scanImageSettingsUseCase = new ScanImageSettingsUseCase();
            _scannerStatusUseCase = new ScannerStatusUseCase();
            PauseResumeScanCommand = new Command(PauseResumeScan);
            // May be null. StartScan then starts nothing and only logs.
            _projectName = projectName;
        }

        /// <summary>  
        /// Set Scan Settings based on Current Ssettings
        /// </summary> 
        public void SetInitialValues()
        {
            // The current setting may be null, in which case a null preset type is passed to
            // GetScanModeName.
            var currentSetting = _scanSettingUseCase.GetCurrentScanSetting();
            ScanModeText = _scanSettingUseCase.GetScanModeName(currentSetting?.ScanPresetType);
            var esitmatedScanTime = _scanSettingUseCase.GetEstimatedScanTime();
            // The estimated duration comes from the settings use case, not from the scanner, so it
            // reflects the settings before the scan begins.
            ScanTimeText = AppUtils.GetFormattedScanTime(esitmatedScanTime);

            var scanImageSettings = _scanImageSettingsUseCase.GetCurrentImageSettings();
            // Missing image settings are treated as both HDR and scan images being off.
            if (scanImageSettings != null)
            {
                IsHDREnabled = scanImageSettings.IsHDREnabled;
                _isScanImageEnabled = scanImageSettings.IsScanImageEnabled;
            }
            else
            {
                IsHDREnabled = false;
                _isScanImageEnabled = false;
            }

            // Needed because _isScanImageEnabled is set directly and raises no change notice of
            // its own.
            OnPropertyChanged("ScanImageSettingImage");

        }

        /// <summary>  
        /// Event when Scan File create
        /// </summary> 
        public void OnScanFileCreated(object sender, IScanFileInfo scanFileInfo)
        {
            _scanFileInfo = scanFileInfo;
            // The null-conditional means a null file info logs an empty name instead of throwing.
            LogUtils.Log("NewScanViewModel::OnScanFileCreated: Scan file created :" + _scanFileInfo?.Name);
        }

        /// <summary>  
        /// Event when Panorama Scan File create
        /// </summary> 
        public void OnPanoramaFileCreated(object sender, IPanoramaFileInfo panoramaFileInfo)
        {
            _panoramaFileInfo = panoramaFileInfo;
            LogUtils.Log("Panorma File created.");
        }

        /// <summary>
        /// Update Scanning remaining timings 
        /// </summary>
        /// <param name="remainingScanTime"> Scan remaining time </param> 
        private void UpdateTimerUI(TimeSpan remainingScanTime)
        {
            // TimeSpan.Minutes and Seconds are components, not totals, so 65 minutes 30 seconds
            // gives a minute part of 5 and a second part of 30.
            ScanTimeMinutes = AppUtils.FormatTime(remainingScanTime.Minutes);
            ScanTimeSeconds = AppUtils.FormatTime(remainingScanTime.Seconds);
            // SECONDS is chosen when the minute part is 0 (for example 0:45), otherwise MINUTES
            // (for example 2:10).
            TimeUnit = (remainingScanTime.Minutes == _minValue) ? Sec : Min;
        }

        /// <summary>  
        /// Scan start call
        /// </summary>    
        public void StartScan()
        {
            // Only a null name is rejected here; any other value is passed to the use case.
            if (_projectName != null)
            {
                // Reloads the mode and estimated-time text so it matches the settings the scan
                // will use.
                SetInitialValues();
                // This only asks the scanner to start. Later ScannerInitializing and ScannerStart
                // messages move the status on through ShowScanStatus.
                scanningUseCase.StartScanWithParam(_projectName);
                if (ScanningStatus != ScanStatus.NewScanRequested)
                {
                    ScanningStatus = ScanStatus.NewScanRequested;
                }
                // SCAN_START makes TrackAnalyticsScanEvent create a new session id, which later
                // events of this scan reuse.
                TrackAnalyticsScanEvent("SCAN_START");
            }
            else
            {
                LogUtils.Log("Project name is empty.");
            }
        }

        /// <summary>  
        /// Scan stop call
        /// </summary>    
        public void StopScan()
        {
            // The status is set before the call, so the stopping text shows and pause is disabled
            // at once. The ScannerStop message later sets ScanStopped or restores
            // ScanningInProgress.
            ScanningStatus = ScanStatus.ScanStopRequested;
            scanningUseCase.StopScan();
            // SCAN_STOP sends the current session id and then clears it.
            TrackAnalyticsScanEvent("SCAN_STOP");
        }

        /// <summary>  
        /// Set Scan Pause call
        /// </summary>    
        public void PauseResumeScan()
        {
            // Only ScanPaused leads to a resume. Any other status, including ScanPauseRequested,
            // sends a pause request again.
            if (ScanningStatus == ScanStatus.ScanPaused)
            {
                // The requested state disables pause until the ScannerResume message confirms it
                // (ScanResumed) or reports failure (back to ScanPaused).
                ScanningStatus = ScanStatus.ScanResumeRequested;
                scanningUseCase.ResumeScan();
                TrackAnalyticsScanEvent("SCAN_RESUME");
            }
            else
            {
                // Confirmed by the ScanPause message as ScanPaused; on failure the status returns
                // to ScanningInProgress.
                ScanningStatus = ScanStatus.ScanPauseRequested;
                scanningUseCase.PauseScan();
                TrackAnalyticsScanEvent("SCAN_PAUSE");
            }
        }

        public void UpdateScanNumber()
        {
            // Takes the scan id from the active scan info; SetScanNumber uses -1 when there is no
            // info.
            SetScanNumber(scanningUseCase.GetActiveScanInfo());
        }

        public void ResetScanTimeUI()
        {
            // Queued on the main thread because the bound properties change here, and ScanStopped
            // handling calls this from within HandleControls.
            Device.BeginInvokeOnMainThread(() =>
            {
                ScanProgress = 0;
                // The NotStarted branch of HandleControls shows the ready view and clears
                // ScanProgressText, so the next line must come after it.
                ScanningStatus = ScanStatus.NotStarted;
                ScanProgressText = NextScanName;
                // Clearing the flag here means a later stop message no longer treats the previous
                // scan as completed.
                _isScanCompleted = false;
            });
        }

        // MARK: private methods

        #region Scan progress updates

        /// <summary>  
        /// Update Scan Text based progress percentage and Scan mode
        /// </summary>
        /// <param name="progress"> Scan progress value </param> 
        private void SetScanTextBasedOnProgress(double progress)
        {
            // Converts the percentage to a ring fraction, for example 45 becomes 0.45. The ring
            // moves even while the scan is paused.
            ScanProgress = (float)progress / 100;
            // While paused, the paused status text stays in place and only the ring and stored
            // percentage change.
            if (ScanningStatus != ScanStatus.ScanPaused)
            {
                switch (progress)
                {
                    // A percentage of 0 or below matches no case and leaves the text as it is.
                    case double n when (n > InitializeLowRange && n < LittleLowRange):
                        ScanProgressText = _isCaptureImageStarted ? AppResources.CapturingImages : AppResources.Scanning;
                        break;
                    case double n when (n >= LittleLowRange && n < CompletedHighRange):
                        ScanProgressText = AppResources.LittleLonger;
                        break;
                    // At 100 or more the ring is held at full, pause is disabled, and the scan is
                    // marked completed. This makes the later ScannerStop handler show the
                    // completion step first.
                    case double n when (n >= CompletedHighRange):
                        ScanProgress = 1.0f;
                        UpdateScanControl(true, false);
                        ScanProgressText = AppResources.LittleLonger;
                        _isScanCompleted = true;
                        break;
                }
            }
            // Stored even while paused, so a redraw after the settings screen closes uses the
            // latest value.
            _scanPrevProgress = progress;
        }

        /// <summary>  
        /// Check if previous scan progress by percentage is 90 or above 
        /// </summary>
        /// <returns> isPercentageInNearCompletionRange </returns>
        private bool IsPrevScanProgressInNearCompletionRange()
        {
            LogUtils.Log($"Percentage: {_scanPrevProgress}");
            // For example, 92.5 gives true and 89.9 gives false.
            return _scanPrevProgress >= LittleLowRange;
        }

        /// <summary>  
        /// Set ScanState as Scan coomplted if not.
        /// </summary>  
        private void SetStateAsScanCompleted()
        {

            // The guard makes repeated calls apply the completed state only once.
            if (ScanningStatus != ScanStatus.ScanCompleted)
            {
                ScanningStatus = ScanStatus.ScanCompleted;
                IsScanProgressFinished = true;
                // Cleared so the finished scan's percentage is not replayed into the next scan's
                // ring.
                _scanPrevProgress = 0;
                LogUtils.Log("Scan Percentage: Scan Completed");
            }
        }

        /// <summary> 
        /// Update Scan Pause Resume Control View Based on state. 
        /// </summary>
        /// <param name="scanStatus"> current status of scanning <see cref="Constant.ScanStatus"/> </param>
        public void UpdatePauseResumeControlView(ScanStatus scanStatus)
        {
            // True only for a confirmed pause. ScanPauseRequested leaves it false, so the color
            // and icon change only once the scanner confirms.
            IsScanPaused = scanStatus == ScanStatus.ScanPaused;
        }

        /// <summary> 
        /// Check if pressing "Stop scan" is done by user. 
        /// </summary>
        /// <returns> stop scan action initiated or not</returns>
        private bool IsStopScanActionInitiated()
        {
            // A stop is detected from the text that the ScanStopRequested branch of HandleControls
            // sets. A null text counts as no stop.
            return ScanProgressText?.Contains(AppResources.ScanStopping) == true;
        }

        /// <summary> 
        /// Play Notification sound.
        /// </summary> 
        public void PlayNotificationSound()
        {
            // A missing preference counts as enabled.
            var isSoundEnabled = Preferences.Get("SoundEnabled", true);
            if (isSoundEnabled)
            {
                Device.BeginInvokeOnMainThread(() =>
                {
                    // Sound playback is done by the platform implementation of IAudioManager
                    // obtained from DependencyService.
                    DependencyService.Get<IAudioManager>().PlayNotificationSound();
                });
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the scan view after the settings screen closes: the settings summary, and,
        /// while a scan is running, the last progress percentage and its text.
        /// </summary>
        public void UpdateScanCompletePercentage()
        {
            SetInitialValues();
            if (ShouldProcessScanProgress())
            {
                // Replays the stored percentage through the normal path, so a stored value of 100
                // or more marks completion again.
                SetScanTextBasedOnProgress(_scanPrevProgress);
            }
        }

        public void UpdateScanTimeBasedOnCurrentSettings()
        {
            // Only the settings-derived text is reloaded; progress is left untouched.
            SetInitialValues();
        }

        public void StartRemoteScanUpdates()
        {
            // Remote updates are requested only when the scanner reports that it is not idle.
            if (!_scannerStatusUseCase.IsScannerIdle())
            {
                scanningUseCase?.BeginRemoteScanUpdates();
            }
        }

        #region Scan Main view and Settings view control 
        /// <summary>  
        /// Set property based on Scan main view state
        /// </summary>
        /// <param name="scanMainViewStatus"> scan main view state </param>
        private void UpdateScanMainView(ScanMainViewStatus scanMainViewStatus)
        {
            // ReadyForScan is the only state that shows the start option, allows closing and
            // enables settings. It also clears the capture and pause flags. The other two states
            // disable closing and settings, and choose between the progress controls and the
            // finish option.
            switch (scanMainViewStatus)
            {
                case ScanMainViewStatus.ReadyForScan:
                    IsScanStartOptionVisible = true;
                    IsScanFinishOptionVisible = false;
                    IsScanProgressOptionVisible = false;
                    IsCloseAllowed = true;
                    _isCaptureImageStarted = false;
                    IsScanPaused = false;
                    UpdateScanSettingsControl(true);
                    break;
                case ScanMainViewStatus.ScanningProcess:
                    IsScanStartOptionVisible = false;
                    IsScanFinishOptionVisible = false;
                    IsScanProgressOptionVisible = true;
                    IsCloseAllowed = false;
                    UpdateScanSettingsControl(false);
                    break;
                case ScanMainViewStatus.ScanFinished:
                    IsScanStartOptionVisible = false;
                    IsScanFinishOptionVisible = true;
                    IsScanProgressOptionVisible = false;
                    IsCloseAllowed = false;
                    UpdateScanSettingsControl(false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables or disables the settings entry on the main view.
        /// </summary>
        private void UpdateScanSettingsControl(bool isEnabled)
        {
            IsScanSettingAvailable = isEnabled;
        }

        /// <summary>
        /// Refreshes the pause, initializing and visibility flags from the current ScanningStatus
        /// and the two arguments.
        /// </summary>
        private void UpdateScanControl(bool isVisible, bool isEnabled = true)
        {
            UpdatePauseResumeControlView(ScanningStatus);
            IsInitializing = ScanningStatus == ScanStatus.ScanInitializing;
            // Pause is allowed only when the caller enables it and the scanner is not
            // initializing. For example, ScanInitializing with isEnabled true still gives false.
            IsPauseAllowed = isEnabled && IsInitializing == false;
            IsScanControlsAvailable = isVisible;
        }

        #endregion

        #region Handle scan status events

        /// <summary>  
        /// Set scan progress text status and UI controls based on scan state 
        /// </summary>
        /// <param name="scanState"> Scan state <see cref="Constant.ScanStatus"/></param>
        private void HandleControls(ScanStatus scanState)
        {
            // The requested states (NewScanRequested, ScanPauseRequested, ScanResumeRequested and
            // ScanStopRequested) and ScanCompleted pass isEnabled false, so pause stays disabled
            // while the scanner has not yet answered. NotStarted and ScanStopped hide the
            // controls.
            switch (scanState)
            {
                case ScanStatus.NotStarted:
                    UpdateScanMainView(ScanMainViewStatus.ReadyForScan);
                    ScanProgressText = string.Empty;
                    UpdateScanControl(false);
                    break;
                case ScanStatus.NewScanRequested:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    UpdateScanControl(true, false);
                    ScanProgressText = AppResources.ScanStarting;
                    break;
                case ScanStatus.ScanInitializing:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.Initialising;
                    UpdateScanControl(true);
                    break;
                case ScanStatus.ScanningInProgress:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.Scanning;
                    UpdateScanControl(true);
                    break;
                case ScanStatus.ScanPauseRequested:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.ScanPausing;
                    UpdateScanControl(true, false);
                    break;
                case ScanStatus.ScanPaused:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.ScanPausedStatus;
                    UpdateScanControl(true);
                    break;
                case ScanStatus.ScanResumeRequested:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = _isCaptureImageStarted ? AppResources.CapturingImages : AppResources.Scanning;
                    UpdateScanControl(true, false);
                    break;
                case ScanStatus.ScanResumed:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.Scanning;
                    UpdateScanControl(true);
                    break;
                case ScanStatus.ScanCompleted:
                    UpdateScanMainView(ScanMainViewStatus.ScanFinished);
                    ScanProgressText = string.Empty;
                    UpdateScanControl(true, false);
                    _isScanCompleted = true;
                    break;
                case ScanStatus.ScanStopRequested:
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.ScanStopping;
                    UpdateScanControl(true, false);
                    break;
                // Stopped: the view returns to ready, then the scan number is refreshed and
                // completion is reported if the scan had finished.
                case ScanStatus.ScanStopped:
                    UpdateScanMainView(ScanMainViewStatus.ReadyForScan);
                    ScanProgressText = string.Empty;
                    UpdateScanControl(false);
                    UpdateScanNumber();
                    ReviewScanListIfNeeded();
                    // The reset is queued on the main thread, so ReviewScanListIfNeeded above
                    // still sees _isScanCompleted before the reset clears it.
                    ResetScanTimeUI();
                    break;
                case ScanStatus.ScanPostProcessing:
                    // Set before the text, so a later resume or a low-percentage update keeps
                    // showing CapturingImages.
                    _isCaptureImageStarted = true;
                    UpdateScanMainView(ScanMainViewStatus.ScanningProcess);
                    ScanProgressText = AppResources.CapturingImages;
                    UpdateScanControl(true);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Reports completion only for a scan that reached 100% or ScanCompleted; a scan stopped
        /// early raises nothing.
        /// </summary>
        private void ReviewScanListIfNeeded()
        {
            if (_isScanCompleted)
            {
                // SCAN_COMPLETE sends the session id and then clears it.
                TrackAnalyticsScanEvent("SCAN_COMPLETE");
                OnScanCompleteHandler?.Invoke(this, null);
            }
        }

        /// <summary>  
        /// Set scan status based on event status
        /// </summary>
        /// <param name="scanStatus"> scan state <see cref="Constant.ScanStatus"/></param>
        /// <param name="eventStatus"> event status of scanning <see cref="ScannerEventStatus"/> </param>
        /// <param name="resetToStatus"> scan state <see cref="Constant.ScanStatus"/> to be reset on failure </param>
        private void ShowScanStatus(ScanStatus scanStatus, ScannerEventStatus eventStatus, ScanStatus resetToStatus)
        {
            // Queued on the main thread so ScanningStatus and every bound property it touches
            // change there.
            Device.BeginInvokeOnMainThread(() =>
            {
                // On success the scanner's state is applied and the notification sound is played.
                if (eventStatus.status)
                {
                    ScanningStatus = scanStatus;
                    PlayNotificationSound();
                }
                else
                {
                    // On failure, ScanningStatus is reset to resetToStatus, which also resets the
                    // controls; no sound is played.
                    ScanningStatus = resetToStatus;
                    // The error event is raised only when the failure carries a non-empty message.
                    if (!string.IsNullOrEmpty(eventStatus.message))
                    {
                        OnScanningErrorOccured?.Invoke(this, eventStatus.message);
                    }
                }
            });
        }
        #endregion

        #region Active Scan updates

        /// <summary>  
        /// Get Active scan details, set name to project if required from event 
        /// </summary>
        private void GetActiveScanDetailsIfRequired()
        {
            // The use case queries run on a background task, and the results are applied on the
            // main thread.
            Task.Run(() =>
            {
                if (!string.IsNullOrEmpty(_projectName))
                {
                    // The use case is asked to set this project as active only if the scanner is
                    // idle.
                    scanningUseCase.SetActiveProjectIfScannerIdle(_projectName);
                }
                var currentActiveScanInfo = scanningUseCase.GetActiveScanInfo();
                Device.BeginInvokeOnMainThread(() =>
                {
                    SetScanNumber(currentActiveScanInfo);
                    // An empty project name is ignored. Otherwise the active scan's project
                    // replaces this one when the two differ, so later starts and
                    // GetScanProjectName use it.
                    if (!String.IsNullOrEmpty(currentActiveScanInfo?.projectName) && !currentActiveScanInfo.projectName.Equals(_projectName))
                    {
                        _projectName = currentActiveScanInfo.projectName;
                        LogUtils.Log("NewScanViewModel::GetActiveScanDetailsIfRequired: Set Active Project: " + _projectName);
                    }
                });
            });
        }

        private void SetScanNumber(ScanStateInfo scanStateInfo)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // A null info gives -1. The assignment is queued again on the main thread, so it
                // is applied after the caller's current main-thread work.
                NextScanNumber = scanStateInfo?.scanId ?? -1;
            });
        }

        #endregion

        /// <summary>  
        ///   Check Is Scan in progress 
        /// </summary>
        /// <returns> should process Scan progress </returns>
        private bool ShouldProcessScanProgress()
        {
            // Progress is processed only in the running, paused, resumed and post-processing
            // states, and not once the stopping text is showing.
            return
                (ScanningStatus == ScanStatus.ScanningInProgress ||
                ScanningStatus == ScanStatus.ScanPaused ||
                ScanningStatus == ScanStatus.ScanResumed ||
                ScanningStatus == ScanStatus.ScanPostProcessing
                ) && !IsStopScanActionInitiated();
        }

        public string GetScanProjectName()
        {
            return _projectName;
        }

        public ConfirmationPopupViewModel GetStopScanProcessMessageModel()
        {
            // During post-processing the imaging texts are used; in any other status the stop-scan
            // texts are used. The accept label is the same in both cases.
            if (ScanningStatus != ScanStatus.ScanPostProcessing)
            {
                return new ConfirmationPopupViewModel(AppResources.AlertStopScanTitle, AppResources.AlertStopScanMessage, AppResources.AlertStopScanNote, AppResources.AlertStopScanAccept);
            }
            return new ConfirmationPopupViewModel(AppResources.AlertStopImagingTitle, AppResources.AlertStopImagingMessage, AppResources.AlertStopImagingNote, AppResources.AlertStopScanAccept);
        }

        #region Register Unregister Updates

        /// <summary>  
        /// Register scan updates about scan progress and status
        /// </summary>
        public void RegisterUpdates()
        {
            // Register events on scan file created
            scanningUseCase.RegisterForScanFileEvents();
            // These handlers are removed again in DeregisterUpdates.
            scanningUseCase.OnScanFileCreated += OnScanFileCreated;
            scanningUseCase.OnPanoramaFileCreated += OnPanoramaFileCreated;

            // Subscribe Scanner progress
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerProgressStatus>(this, "ScannerProgress", (scanRepo, arg) =>
            {
                // This check runs on the publishing thread before the update is queued to the main
                // thread.
                if (ShouldProcessScanProgress())
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        SetScanTextBasedOnProgress(arg.scanProgressPercent);
                        // Both the percentage and the remaining time come from the same progress
                        // message.
                        UpdateTimerUI(arg.remainingScanTime);
                    });
                }
            });

            // Subscribe Scanner Initialized
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerInitializing", (scanRepo, eventStatus) =>
            {
                // If initializing fails, the status returns to NotStarted. In both cases the
                // settings text is reloaded on the main thread.
                ShowScanStatus(ScanStatus.ScanInitializing, eventStatus, ScanStatus.NotStarted);
                Device.BeginInvokeOnMainThread(SetInitialValues);
            });

            // Subscribe Scan Started
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart", (scanRepo, eventStatus) =>
            {
                ShowScanStatus(ScanStatus.ScanningInProgress, eventStatus, ScanStatus.NotStarted);
            });

            // Subscribe Scan Stopped
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStop", (scanRepo, eventStatus) =>
            {
                // A completed scan is first shown as ScanCompleted (the finish view). After 2
                // seconds the stop is applied, which resets the view through ScanStopped.
                if (_isScanCompleted)
                {
                    Task.Run(async () =>
                    {
                        Device.BeginInvokeOnMainThread(SetStateAsScanCompleted);
                        await Task.Delay(2000);
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            // ShowScanStatus queues its work on the main thread again. A failed
                            // stop restores ScanningInProgress.
                            ShowScanStatus(ScanStatus.ScanStopped, eventStatus, ScanStatus.ScanningInProgress);
                        });
                    });
                }
                else
                {
                    // A scan stopped before completion goes straight to ScanStopped.
                    ShowScanStatus(ScanStatus.ScanStopped, eventStatus, ScanStatus.ScanningInProgress);
                }
            });

            // Subscribe ScanPaused
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScanPause", (scanRepo, eventStatus) =>
            {
                // A failed pause returns to ScanningInProgress.
                ShowScanStatus(ScanStatus.ScanPaused, eventStatus, ScanStatus.ScanningInProgress);
            });

            // Subscribe ScanResume
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerResume", (scanRepo, eventStatus) =>
            {
                // A failed resume returns to ScanPaused.
                ShowScanStatus(ScanStatus.ScanResumed, eventStatus, ScanStatus.ScanPaused);
            });

            // Subscribe Scanner Read Scan Image
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerPostProcessing", (scanRepo, eventStatus) =>
            {
                // A failed post-processing step returns to NotStarted.
                ShowScanStatus(ScanStatus.ScanPostProcessing, eventStatus, ScanStatus.NotStarted);
            });

            // Loads the active scan's number and project so the screen reflects the scanner's
            // current state.
            GetActiveScanDetailsIfRequired();
        }

        /// <summary>  
        /// De-Register scan updates from scanning progress and status
        /// </summary>
        public void DeregisterUpdates()
        {
            // Removes every handler and message key that RegisterUpdates added.
            scanningUseCase.UnregisterForScanFileEvents();
            scanningUseCase.OnScanFileCreated -= OnScanFileCreated;
            scanningUseCase.OnPanoramaFileCreated -= OnPanoramaFileCreated;
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerProgressStatus>(this, "ScannerProgress");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStop");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScanPause");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerResume");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerInitializing");
            MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerPostProcessing");
        }
        #endregion

        public void TrackAnalyticsScanEvent(string scanEventName)
        {
            // The id is read before any clearing, so SCAN_COMPLETE and SCAN_STOP still carry the
            // ending session.
            string sessionId = scanningUseCase.GetScanSessionId();
            // Sent as text; an unknown scan number goes out as "-1".
            var scanNumber = NextScanNumber;

            if (scanEventName.Equals("SCAN_COMPLETE") || scanEventName.Equals("SCAN_STOP"))
            {
                scanningUseCase.ClearScanSessionId();
            }
            else if (scanEventName.Equals("SCAN_START"))
            {
                // SCAN_START replaces the id with a newly generated one. Other events, such as
                // pause and resume, reuse the current id.
                sessionId = scanningUseCase.GenerateScanSessionId();
            }

            // The event name, session id and scan number are packed by
            // TELVITROScanEvent.CreateEvent and sent through LorbeVioUseCase.SendAnalyticsEvent.
            LorbeVioUseCase.SendAnalyticsEvent(TELVITROScanEvent.CreateEvent(scanEventName, sessionId, scanNumber.ToString()));
        }


    }

}
