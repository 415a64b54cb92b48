using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Files;
using Xamarin.Essentials;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Resource;
using LorbeVio;
using IPanoramaFileInfo = Brimeto.Brasatec.Interfaces.Vision.IPanoramaFileInfo;
using IScanData = Brimeto.Brasatec.Interfaces.Files.IScanData;

namespace privaro.ViewModels
{
    /// <summary>
    /// Base for the scan and project list pages: tracks fetch progress, search mode and the
    /// memory-card error, and drives the empty-list message view.
    /// </summary>
    public  abstract class ScanDataViewModel : BasePageViewModel
    {

        private bool _isScanDataUnavailable = true;

        private bool _canShowSearchBar = false;

        #region Protected Fields

        protected Constant.ResultViewMode _listViewMode = Constant.ResultViewMode.AllResult;

        protected DomainUseCase.ScanFileUseCase _scanfileUseCase;

        protected DomainUseCase.HardwareDetailUseCase _hardwareDetailUseCase;

        protected DomainUseCase.ManageScanFileUseCase _manageScanFileUseCase;

        protected DomainUseCase.ConnectionUseCase _connectionUsecase;

        protected bool _scanListLoaded = false;

        protected string _searchString = "";

        protected Constant.ScanDataType _scanDataType;

        protected Constant.PrimaryActionMode _defaultPrimaryActionMode;

        #endregion

        #region Private Fields

        private bool _isDataFetchInProgress = false;

        private DataUnavailableViewModel _noDataAvailableViewModel;

        private string _handledErrorDescription;

        public ScannerErrorStatus InitialScannerError;

        #endregion

        #region Abstract & Virtual Methods

        public abstract void ShowSearchResult(string searchKeyword);

        protected abstract void OnScanDataReceived(List<IFileInfo> scanfiles);

        protected abstract bool HasScanData();


        #endregion

        #region Events

        /// <summary>
        /// Event handler to receive error
        /// </summary>
        public event EventHandler<(string reason, string message)> OnReceiveError;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates instances of list ViewModel and initializes the properties
        /// </summary>
        public ScanDataViewModel()
        {
            _scanfileUseCase = new DomainUseCase.ScanFileUseCase();
            _hardwareDetailUseCase = new DomainUseCase.HardwareDetailUseCase();
            _connectionUsecase = new DomainUseCase.ConnectionUseCase();
            _manageScanFileUseCase = new DomainUseCase.ManageScanFileUseCase();
            NoDataViewBindViewModel = new DataUnavailableViewModel();
            // A recent scanner error takes precedence; the memory-card lock check runs only when
            // there is none.
            InitialScannerError = new ScannerStatusUseCase().GetRecentError();
            CheckInitialSDCardErrorIfRequired();
            IsScanDataUnavailable = true;
            // Stores the initial error text so the first matching fetch failure is not reported
            // twice to the user.
            if (InitialScannerError != null)
            {
                _handledErrorDescription = InitialScannerError?.Message;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Receives and notifies received data to <see cref="ScanListView"/>
        /// </summary>
        /// <param name="scanfiles"><see cref="IScanData"/></param>
        public void OnReceiveScanDataResult(List<IFileInfo> scanfiles)
        {
            _handledErrorDescription = null;
            _scanListLoaded = true;
            _isDataFetchInProgress = false;
            OnScanDataReceived(scanfiles);
        }

        /// <summary>
        /// On Scan Data update   has finished
        /// </summary>
        public void DataUpdateFinished()
        {
            _scanListLoaded = false;
            _isDataFetchInProgress = false;
        }

        /// <summary>
        /// Handles fetching of data from scanner errors
        /// </summary>
        /// <param name="lastestErrorReason">Last error reason</param>
        /// <param name="latestErrorDescription">Last error description</param>
        public void OnDataFetchFailed(string lastestErrorReason, string latestErrorDescription)
        {
            bool alreadyHandledErrorStatus = IsErrorAlreadyHandled(latestErrorDescription);
            if (!alreadyHandledErrorStatus)
            {
                ReportError(lastestErrorReason, latestErrorDescription);
            }
            // Remembered even when not reported, so a run of identical failures stays silent until
            // a success clears it.
            _handledErrorDescription = latestErrorDescription;

            _scanListLoaded = true;
            _isDataFetchInProgress = false;

            UpdateDataUnavailableStatus();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Filters out the list of scan data based on exisitng list and the input search keyword
        /// <param name="searchKeyword">Text in search bar</param>
        /// <param name="scanInfoList">List to filter on</param>
        /// </summary>
        protected List<BaseScanInfo> GetSearchResultOnScanData(string searchKeyword, List<BaseScanInfo> scanInfoList)
        {
            _searchString = searchKeyword;
            List<BaseScanInfo> searchResultList;
            if (string.IsNullOrWhiteSpace(_searchString))
            {
                searchResultList = scanInfoList;
                _listViewMode = Constant.ResultViewMode.AllResult;
            }
            else
            {
                // Throws if any item's Name is null, since ToLower is called on it.
                searchResultList = scanInfoList.Where(scanfile => scanfile.Name.ToLower().Contains(_searchString.ToLower()))?.ToList();
                _listViewMode = Constant.ResultViewMode.SearchResult;
            }

            // Setting this also refreshes the search-bar visibility and the no-data message.
            IsScanDataUnavailable = searchResultList?.Count == 0;
            return searchResultList;
        }

        /// <summary>
        /// Clears the search keyword from the list view model
        /// </summary>
        public void ClearSearchText()
        {
            _searchString = string.Empty;
        }

        /// <summary>
        ///  Disconnects the established connection with scanner
        /// </summary>
        public void DisconnectScannerConnection()
        {
            _connectionUsecase?.Disconnect();
        }

        /// <summary>
        /// Query & fetch the list of scan data available in scanner
        /// </summary>
        public virtual void GetScanData()
        {
            // Only one fetch runs at a time; the flag is cleared by a result, a failure or
            // DataUpdateFinished, so a lost callback blocks all later fetches.
            if (!_isDataFetchInProgress)
            {
                _isDataFetchInProgress = true;
                // Fetch the scan files from  TPSDK
                _scanfileUseCase?.FetchScanData(_scanDataType);
            }
        }

        /// <summary>
        /// Trigger the Event handler to report error using MessageDialog
        /// </summary>
        /// <param name="reason">Error Reason</param>
        /// <param name="message">Error Description</param>
        protected void ReportError(string reason, string message)
        {
            OnReceiveError?.Invoke(this, (reason, message));
        }

        /// <summary>
        /// Indicates whether the SD card is available
        /// </summary>
        /// <returns>True if SD card is available</returns>
        public bool IsSDCardAvailable()
        {
            return _hardwareDetailUseCase?.IsSDCardAvailable() == true;
        }

        /// <summary>
        /// Indicates whether the SD card is locked
        /// </summary>
        /// <returns>True if SD card is locked</returns>
        public bool IsSDCardLocked()
        {
            return _hardwareDetailUseCase?.IsSDCardLocked() == true;
        }

        /// <summary>
        /// A missing card takes precedence over a locked one; returns null when the card is present
        /// and writable.
        /// </summary>
        public ScannerErrorStatus GetSDCardErrorStatus()
        {
            if (IsSDCardAvailable())
            {
                return CheckAndGetSDCardLockError();
            }
            return new ScannerErrorStatus(AppResources.SDCardErrorTitle, AppResources.SDCardMissingErrorMsg);
        }

        /// <summary>
        /// Plain string equality, so two nulls count as already handled.
        /// </summary>
        public bool IsErrorAlreadyHandled(string errorDescription)
        {
            return _handledErrorDescription == errorDescription;
        }

        #endregion

        /// <summary>
        /// Notifies when NewOptionActionMode property value gets updated
        /// </summary>
        /// <param name="isScannerIdle"></param>
        protected override void OnScannerStateChanged(bool isScannerIdle)
        {
            base.OnScannerStateChanged(isScannerIdle);
            OnPropertyChanged(nameof(NewOptionActionMode));
        }

        /// <summary>
        /// A locked item is never made updatable, whatever isDataUpdateAllowed says.
        /// </summary>
        protected void ModifyDataUpdateAllowedStatus(List<BaseScanInfo> scanDataList, bool isDataUpdateAllowed)
        {
            if (scanDataList != null && scanDataList.Count > 0)
            {
                // All is used only to visit every item; the lambda always returns true so none is
                // skipped.
                scanDataList.All(project =>
                {
                    project.IsDataUpdateAllowed = isDataUpdateAllowed && !project.IsLockedData;
                    return true;
                });
            }
        }

        /// <summary>
        /// Get the project info for the corresponsding project name 
        /// </summary>
        /// <param name="projectName"></param>
        /// <returns>Project info</returns>
        protected virtual ProjectInformation GetProjectInfoForName(string projectName)
        {
            return _scanfileUseCase.RetrieveProjectInfoForName(projectName);
        }

        /// <summary>
        /// Update the data unavailable status byte checking whether lis contains any item
        /// </summary>
        protected void UpdateDataUnavailableStatus()
        {
            // Goes through the property setter so the search bar and message view update too.
            IsScanDataUnavailable = !HasScanData();
        }

        /// <summary>
        /// Tracks the delete event for the project 
        /// </summary>
        protected async Task TrackAnalyticsDeleteScanProject(string projectName)
        {
            await TrackAnalyticsScanDataAsync(TELVITROProjectEvent.CreateEvent("SCAN_PROJECT_DELETED", projectName));
        }

        /// <summary>
        /// Tracks the delete event for the scan file 
        /// </summary>
        protected  async Task TrackAnalyticsDeleteScanFile(string scanFileName)
        {
            await TrackAnalyticsScanDataAsync(TELVITROScanFileEvent.CreateEvent("SCAN_FILE_DELETED", scanFileName));
        }

        private async Task TrackAnalyticsScanDataAsync(Event trackingEvent)
        {
            await LorbeVioUseCase.SendAnalyticsEventAsync(trackingEvent);
        }

        #region Properties

        /// <summary>
        ///  Flag that indicates the status of the search bar
        /// </summary>
        public bool CanShowSearchBar
        {
            get
            {
                return _canShowSearchBar;
            }

            set
            {
                _canShowSearchBar = value;
                OnPropertyChanged(nameof(CanShowSearchBar));
            }
        }

        /// <summary>
        /// Flag to indicate the absence of Scan data . This will be used to toggle the visibilty of Message view
        /// </summary>
        public bool IsScanDataUnavailable
        {
            get
            {
                return _isScanDataUnavailable;
            }

            set
            {
                _isScanDataUnavailable = value;
                OnPropertyChanged(nameof(IsScanDataUnavailable));
                UpdateUIBasedOnScanDataUnavailableStatus();
            }
        }

        public DataUnavailableViewModel NoDataViewBindViewModel
        {
            get
            {
                return _noDataAvailableViewModel;
            }
            set
            {
                _noDataAvailableViewModel = value;
                OnPropertyChanged(nameof(NoDataViewBindViewModel));
            }
        }

        public List<string> Tags = new List<string>()
        {
            AppResources.TagFirstFloor,
            AppResources.TagWestWing,
            AppResources.TagOtheLabel,
            AppResources.TagLabel3
        };

        public bool IsInitialSession = true;


        #endregion

        private void UpdateUIBasedOnScanDataUnavailableStatus()
        {
            // The search bar stays visible in search mode even with no hits, so the user can
            // change the keyword.
            CanShowSearchBar = _listViewMode == Constant.ResultViewMode.SearchResult || !IsScanDataUnavailable;
            if (IsScanDataUnavailable)
            {
                UpdateNoDataUI();
            }
            else
            {
                NoDataViewBindViewModel.UpdateMessageView(string.Empty);
            }
        }

        /// <summary>
        /// Idle scanner shows the page's default action; otherwise the action follows the scan
        /// state.
        /// </summary>
        public Constant.PrimaryActionMode NewOptionActionMode
        {
            get
            {
                if (IsScannerIdle)
                {
                    return _defaultPrimaryActionMode;
                }
                return GetCurrentActionMode();
            }
        }

        /// <summary>
        /// Any scan state not listed maps to Scanning.
        /// </summary>
        private Constant.PrimaryActionMode GetCurrentActionMode()
        {
            Constant.PrimaryActionMode currentActionMode = Constant.PrimaryActionMode.Scanning;
            switch (GetScanState())
            {
                case Brimeto.Brasatec.Interfaces.Scanner.ScanState.Initialising:
                    currentActionMode = Constant.PrimaryActionMode.Initialising;
                    break;
                case Brimeto.Brasatec.Interfaces.Scanner.ScanState.Scanning:
                    currentActionMode = Constant.PrimaryActionMode.Scanning;
                    break;
                case Brimeto.Brasatec.Interfaces.Scanner.ScanState.Capturing:
                    currentActionMode = Constant.PrimaryActionMode.Capturing;
                    break;
                case Brimeto.Brasatec.Interfaces.Scanner.ScanState.Paused:
                    currentActionMode = Constant.PrimaryActionMode.Paused;
                    break;
                default:
                    currentActionMode = Constant.PrimaryActionMode.Scanning;
                    break;
            }
            return currentActionMode;
        }

        public virtual void UpdateNoDataUI()
        {
        }

        /// <summary>
        /// Runs in the constructor after InitialScannerError is set, so only a card lock is checked
        /// here, not a missing card.
        /// </summary>
        private void CheckInitialSDCardErrorIfRequired()
        {
            if (InitialScannerError == null)
            {
                InitialScannerError = CheckAndGetSDCardLockError();
            }
        }

        private ScannerErrorStatus CheckAndGetSDCardLockError()
        {
            bool isSDLocked = IsSDCardLocked();
            if (isSDLocked)
            {
                return new ScannerErrorStatus(AppResources.SDCardErrorTitle, AppResources.SDCardReadOnlyErrorMsg);
            }
            return null;
        }
    }
}
