/*
 * Shows the details of one scan and lets the user delete it. The constructor turns a ScanModel
 * into an ordered list of title/value rows. One of those rows is a spacing header that
 * ExpandOrCloseSpacingMenu opens into three extra rows or closes again. Deletion takes two steps:
 * DeleteScanFile only sends the request, and the outcome comes back through the "ScanDataDelete"
 * message that RegisterEvents subscribes to, which then calls the handlers passed to the
 * constructor. IsDeleteOptionEnabled combines the locked flag with scanner idleness, so a change
 * to either re-raises its notification.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Vision;
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Essentials;
using Xamarin.Forms;
using PopupNavigation = Rg.Plugins.Popup.Services.PopupNavigation;
using privaro.Repository;
using privaro.EventArguments;
using LorbeVio;
using privaro.Constants;

namespace privaro.ViewModels
{
    public class ScanInfoViewModel : BasePageViewModel
    {
        private bool _isDeleteOptionAvailable;
        private bool _isScanImagePresent;
        /// <summary>
        /// Set from the model, and set true later when the scanner refuses a delete; together with
        /// IsScannerIdle it decides IsDeleteOptionEnabled.
        /// </summary>
        private bool _isLockedScan;

        protected ManageScanFileUseCase _manageScanFileUseCase;

        private ScanModel _currentScanModel;
        /// <summary>
        /// Number of spacing rows inserted under the header when the menu opens; the closing branch
        /// removes this many.
        /// </summary>
        private int _expandCount = 3;

        private List<ScanInfoItem> _scanInfoItemList;
        private ScanDetailsUseCase _scanDetailsUseCase;

        #region Public Variables

        /// <summary>
        /// Indicates whether delete option is available
        /// </summary>
        public bool IsDeleteOptionAvailable
        {
            get
            {
                return _isDeleteOptionAvailable;
            }

            set
            {
                _isDeleteOptionAvailable = value;
                OnPropertyChanged(nameof(IsDeleteOptionAvailable));
            }
        }

        /// <summary>
        /// Indicates whether scan images are present
        /// </summary>
        public bool IsScanImagePresent
        {
            get
            {
                return _isScanImagePresent;
            }

            set
            {
                _isScanImagePresent = value;
                OnPropertyChanged(nameof(IsScanImagePresent));
            }
        }

        /// <summary>
        /// Indicates whether delete option is enabled for user
        /// </summary>
        public bool IsDeleteOptionEnabled { get { return !_isLockedScan && IsScannerIdle; } }

        /// <summary>
        /// List of key value pair to display Scan information
        /// </summary>
        public List<ScanInfoItem> ScanInfoItemList
        {
            get
            {
                return _scanInfoItemList;
            }
            set
            {
                _scanInfoItemList = value;
                OnPropertyChanged(nameof(ScanInfoItemList));
            }
        }

        /// <summary>
        /// Title of the station, made of the station text and the scan name
        /// </summary>
        public string ScanFileName { get; set; }

        //<summary>
        // Gets the scan image thumbnail path
        //</summary>
        public string ScanImage {
            get
            {
                return _scanImage;
            }
            set
            {
                _scanImage = value;
                OnPropertyChanged(nameof(ScanImage));
            }
        }

        private string _scanImage;

        /// <summary>
        /// Object containing panorama file information
        /// </summary>
        public IPanoramaFileInfo ScanPanoramaFileInfo
        {
            get
            {
                return _currentScanModel?.PanoramaFileInfo;
            }
        }

        /// <summary>
        /// Command for reseting the Idle timer on touch of the Option
        /// </summary>
        public System.Windows.Input.ICommand ResetDeleteOptionCommand { get; private set; }

        #endregion

        /// <summary>
        /// Caller-supplied callbacks; the delete handler is cleared after its first successful
        /// call, so a successful delete is reported once.
        /// </summary>
        private event EventHandler<ScanModel> _scanFileDeleteHandler;
        private event EventHandler<(string title, string message)> _deleteFileErrorHandler;

        /// <summary>
        ///  constructor for ScanInfoViewModel with injected dependencies
        /// </summary>>
        /// <param name="scanModel"> ScanFile retrived from TP SDK</param>
        public ScanInfoViewModel(ScanModel scanModel, EventHandler<ScanModel> OnScanFileDeleteHandler, EventHandler<(string title, string message)> OnDeleteFileErrorHandler)
        {
            _scanInfoItemList= new List<ScanInfoItem>();
            _scanDetailsUseCase = new  ScanDetailsUseCase();            
            // Runs on the model before it is stored and before SetScanDetails reads its spacing
            // detail.
            _scanDetailsUseCase.UpdateScanDetail(scanModel,AppResources.Spacing); 
            // Must be assigned before SetScanDetails, because GetScanName reads this field when
            // building ScanFileName.
            _currentScanModel = scanModel;
            SetScanDetails(scanModel);
            _manageScanFileUseCase = new ManageScanFileUseCase();
            _scanFileDeleteHandler = OnScanFileDeleteHandler;
            _deleteFileErrorHandler = OnDeleteFileErrorHandler;
            ResetDeleteOptionCommand = new Command(ResetDeleteOption);
        }

        private void SetScanDetails(ScanModel scanModel)
        {
            // Set first, since the scan images row and the extra image rows below depend on it.
            IsScanImagePresent = scanModel?.IsScanImagePresent == true;
            ScanImage = scanModel?.ThumbnailImagePath ?? string.Empty; 
            // ScanFileName raises no change notification; its value is set here during
            // construction.
            ScanFileName = $"{AppResources.StationText} {GetScanName()}";
            _isLockedScan = scanModel?.IsLockedData == true;
            List<ScanInfoItem> scanInfoItems = new List<ScanInfoItem>
            {
                new ScanInfoItem
                {
                    // Row order is fixed: level, time, mode, points, the spacing header from
                    // ScanSpacing10 (index 4) and scan images.
                    InfoTitle = AppResources.LevelStatus,
                    InfoValue = scanModel?.IsScanLeveled == true ? AppResources.Leveled : AppResources.NotLeveled,
                    InfoValueColor = scanModel?.IsScanLeveled == true? UIConstants.ScanInfoValueDefaultColor:UIConstants.ScanInfoValueWarningColor
                },
                new ScanInfoItem
                {
                    InfoTitle = AppResources.ScanTime,
                    InfoValue = scanModel?.ScanTime.Title ?? string.Empty
                },
                new ScanInfoItem
                {
                    InfoTitle = AppResources.ScanMode,
                    InfoValue = scanModel.ScanMode
                },
                new ScanInfoItem
                {
                    InfoTitle =AppResources.NumberOfPoints,
                    InfoValue= AppUtils.GetFormattedNumberOfPoints(scanModel.NumberOfPoints)
                },
                new ScanInfoItem
                {
                    InfoTitle=scanModel?.spacingDetail?.ScanSpacing10.SpacingLabel??string.Empty,
                    InfoValue=scanModel?.spacingDetail?.ScanSpacing10.SpacingValue??string.Empty,
                    IsExpandableHeader=true
                },
                new ScanInfoItem
                {
                    InfoTitle = AppResources.ScanImagesText,
                    InfoValue = IsScanImagePresent? AppResources.On: AppResources.Off
                }
            };

            // The setter raises the notification here; the AddRange and Add below change this same
            // list in place without a further notification.
            ScanInfoItemList = scanInfoItems;

            // With images the list ends up with ten rows (six, three image rows, filename);
            // without images it has seven.
            if (IsScanImagePresent)
            {
                // Display additional entries if Scan Image is ON
                ScanInfoItemList.AddRange(new List<ScanInfoItem>
                {
                    new ScanInfoItem
                    {
                        InfoTitle =AppResources.NumberOfImages,
                        InfoValue =scanModel.NumberOfImages.ToString()
                    },
                    new ScanInfoItem
                    {
                        InfoTitle =AppResources.HDR,
                        InfoValue = scanModel.IsHDREnabled? AppResources.On: AppResources.Off
                    },
                    new ScanInfoItem
                    {
                        InfoTitle =AppResources.WhiteBalance,
                        InfoValue = scanModel.WhiteBalanceMode
                    }
                });
            }
            // The filename is the last row, after any image rows.
            ScanInfoItemList.Add(new ScanInfoItem
            {
                InfoTitle =AppResources.Filename,
                InfoValue = scanModel?.FileInfo?.Name ?? string.Empty
            });
            // _isLockedScan was just set, so bindings to IsDeleteOptionEnabled are refreshed.
            OnPropertyChanged(nameof(IsDeleteOptionEnabled));
            // Sent synchronously on each construction, tagged with whether the scan is leveled.
            TrackAnalyticsReviewScanFile(ScanFileName, scanModel?.IsScanLeveled == true);
        }

        /// <summary>
        /// Tracks whether the three spacing rows are currently inserted; it starts closed to match
        /// the list SetScanDetails builds.
        /// </summary>
        private bool isSpacingItemOpen = false;
        //Gets the list of spacing values and toggle between close/open
        internal void ExpandOrCloseSpacingMenu()
        {

            // A shallow copy. List raises no change events, so only assigning a new instance
            // through the setter refreshes the view. The row objects are shared, so the icon
            // change below also affects the items of the previous list.
            List<ScanInfoItem> scanInfoitems = new List<ScanInfoItem>(ScanInfoItemList);
            // Example: with the seven rows from SetScanDetails, the header is at index 4.
            int headerIndex = scanInfoitems.FindIndex(scanInfoItem => scanInfoItem.IsExpandableHeader);
            if (headerIndex != -1 && headerIndex<scanInfoitems.Count)
            {
                if (!isSpacingItemOpen)
                {
                    scanInfoitems[headerIndex].SpacingImageOption = "ic_close_view.png";                    
                    // Opening inserts three rows at indexes 5 to 7, giving ten rows without images
                    // or thirteen with them.
                    scanInfoitems.InsertRange(headerIndex + 1, new List<ScanInfoItem> {
                    new ScanInfoItem
                    {
                        InfoTitle=_currentScanModel?.spacingDetail?.ScanSpacing35.SpacingLabel??string.Empty,
                        InfoValue=_currentScanModel?.spacingDetail?.ScanSpacing35.SpacingValue??string.Empty,
                        RightThickness=30
                    },
                    new ScanInfoItem
                    {
                        InfoTitle=_currentScanModel?.spacingDetail?.ScanSpacing50.SpacingLabel??string.Empty,
                        InfoValue=_currentScanModel?.spacingDetail?.ScanSpacing50.SpacingValue??string.Empty,
                        RightThickness=30
                    },
                    new ScanInfoItem
                    {
                        InfoTitle=_currentScanModel?.spacingDetail?.ScanSpacing80.SpacingLabel??string.Empty,
                        InfoValue=_currentScanModel?.spacingDetail?.ScanSpacing80.SpacingValue ??string.Empty,
                        RightThickness=30
                    },
                });
                }
                else
                {
                    // Removes only when three rows follow the header. Example: ten rows with the
                    // header at 4 gives 10 > 7, so indexes 5 to 7 are removed, leaving seven rows.
                    if (scanInfoitems.Count > (headerIndex + _expandCount))
                    {
                        scanInfoitems[headerIndex].SpacingImageOption = "ic_expand_more.png";
                        scanInfoitems.RemoveRange(headerIndex + 1, _expandCount);
                    }
                }
            }
            ScanInfoItemList = scanInfoitems;
            // Flips on every call, including when no header was found or nothing was removed.
            isSpacingItemOpen=!isSpacingItemOpen;
        }

        #region Event Handlers

        /// <summary>
        /// Registers to the TP SDK event for receiving delete file action status
        /// </summary>
        public void RegisterEvents()
        {
            // Keyed on this instance and the message name. The callback runs for each delete
            // result TPSDKScanFilesRepo publishes while the subscription is active, so each call
            // here needs a matching UnregisterEvents.
            MessagingCenter.Subscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete", (sender, deletionActionStatus) =>
            {
                // Moves the work onto the UI thread so the handlers and property notifications run
                // there.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    if (deletionActionStatus.status)
                    {
                        // On success the scan's image is deleted before the caller is told. The
                        // handler is then nulled, so later success messages don't notify again.
                        _manageScanFileUseCase.DeleteScanFileImage(_currentScanModel);

                        _scanFileDeleteHandler?.Invoke(null, _currentScanModel);
                        _scanFileDeleteHandler = null;
                        await TrackAnalyticsDeleteScanFile(_currentScanModel?.Name ?? string.Empty);
                    }
                    else
                    {
                        string errorMessage = AppResources.ErrorWhileDeletingStation;
                        // A "DeleteNotAllowed" refusal marks the scan locked and disables the
                        // delete option; any other failure keeps the generic message.
                        if (deletionActionStatus.failureReason == "DeleteNotAllowed")
                        {
                            errorMessage = AppResources.ScanDeleteNotAllowedMessage;
                            _isLockedScan = true;
                            OnPropertyChanged(nameof(IsDeleteOptionEnabled));
                        }
                        // The sender is null here, as it is for the delete handler.
                        _deleteFileErrorHandler?.Invoke(null, (AppResources.ErrorDeleteScan, errorMessage));
                    }
                });

            });
        }

        /// <summary>
        ///  Unregisters the MessagingCenter subscription
        /// </summary>
        public void UnregisterEvents()
        {
            // Removes only this instance's "ScanDataDelete" subscription.
            MessagingCenter.Unsubscribe<TPSDKScanFilesRepo, ScannerEventStatus>(this, "ScanDataDelete");
        }

        #endregion

        /// <summary>
        /// Toggle the visibility of delete option
        /// </summary>
        public void ToggleViewMoreOptions()
        {
            IsDeleteOptionAvailable = !IsDeleteOptionAvailable;
        }

        /// <summary>
        /// Hides the delete option 
        /// </summary>
        public void ResetDeleteOption()
        {
            // Also the target of ResetDeleteOptionCommand, which the constructor creates.
            IsDeleteOptionAvailable = false;
        }

        /// <summary>
        /// Invokes delete request to TPSDK
        /// </summary>
        public void DeleteScanFile()
        {
            // Only sends the request. The result arrives through the RegisterEvents subscription,
            // which must be active for success or failure to be handled.
            _manageScanFileUseCase?.DeleteScanData(_currentScanModel.FileInfo);
        }

        /// <summary>
        /// Get the scan image info to preview
        /// </summary>
        public async Task<string> GetScanPreviewImagePath()
        {
            // Analytics is awaited before the preview lookup, so its delay adds to the time before
            // the path is returned.
            await TrackAnalyticsReviewStationView(ScanFileName);
            var previewimageInfo = await _scanDetailsUseCase?.GetScanPreviewImagePath(_currentScanModel.FileInfo);
            return previewimageInfo;
            
        }

        /// <summary>
        /// Gets the name of the scan model so as to populate the station title
        /// </summary>
        /// <returns></returns>
        public string GetScanName()
        {
            // Returns an empty string when there is no model or the model has no name.
            return _currentScanModel?.Name ?? string.Empty;
        }

        /// <summary>
        /// Tracks the event of opening an individual scan gallery view page
        /// </summary>
        public async Task TrackAnalyticsOpenGalleryView()
        {          
           await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROScanImageGallleryEvent.CreateEvent("VIEW_STATION_GALLERY_VIEW", ScanFileName));
        }

        /// <summary>
        /// Scanner idleness feeds IsDeleteOptionEnabled, so its notification is re-raised after the
        /// base handling.
        /// </summary>
        protected override void OnScannerStateChanged(bool isScannerIdle)
        {
            base.OnScannerStateChanged(isScannerIdle);
            OnPropertyChanged(nameof(IsDeleteOptionEnabled));
        }

        #region Tracking analytics methods

        private async Task TrackAnalyticsDeleteScanFile(string scanFileName)
        {
            await TrackAnalyticsScanDetail(TELVITROScanFileEvent.CreateEvent("SCAN_FILE_DELETED", scanFileName));
        }

        /// <summary>
        /// Uses the synchronous send; it is called from SetScanDetails during construction, where
        /// nothing is awaited.
        /// </summary>
        private void TrackAnalyticsReviewScanFile(string scanFileName, bool isLeveled)
        {
            LorbeVioUseCase.SendAnalyticsEvent(TELVITROScanReviewEvent.CreateEvent("VIEW_SCAN_DETAILS", scanFileName, isLeveled));
        }
        private async  Task TrackAnalyticsReviewStationView(string stationName)
        {
            await TrackAnalyticsScanDetail(TELVITROScanReviewEvent.CreateEvent("VIEW_STATION_VIEW", "stationName", stationName));
        }
        #endregion

        /// <summary>
        /// Shared awaitable wrapper used by the delete and station-view events.
        /// </summary>
        private async Task TrackAnalyticsScanDetail(Event analyticsEvent)
        {
            await LorbeVioUseCase.SendAnalyticsEventAsync(analyticsEvent);
        }
    }
}
