using System;
using System.Collections.Generic;
using System.Threading;
using Brimeto.Brasatec.Interfaces.Vision;
using privaro.DomainUseCase;
using privaro.Models;
using Xamarin.Essentials;
using privaro.Utility;
using privaro.Resource;
using System.Threading.Tasks;

namespace privaro.ViewModels
{
    /// <summary>
    /// Pages through a panorama's images by a step of two around the centred item, enabling "next"
    /// only after enough images are downloaded.
    /// </summary>
    public  class ScanImageGalleryViewModel : BasePageViewModel
    {
        private int _imagePosition = 1;
        private readonly int _minNextPageCount = 2;
        private readonly int _minPrevPageCount = 1;

        private ScanFileUseCase _scanFileUseCase = new ScanFileUseCase();
        private IPanoramaFileInfo _panoramaInfo;
        private List<ScanImageInfo> _scanImageList;

        private CancellationTokenSource _imageLoadingCancellationToken;
        private Action<int>  _scanInfoDownloadAction;

        private bool _isMinimumDataLoaded;
        private bool _isNextImageAvailable;
        private bool _isPrevImageAvailable;

        /// <summary>
        /// The constructor for Scan Image Gallery 
        /// </summary>
        /// <param name="PanoramaInfo">IPanoramaFileInfo with Scan infos</param>
        public ScanImageGalleryViewModel(IPanoramaFileInfo PanoramaInfo)
        {
            _panoramaInfo = PanoramaInfo;
            ScanImageList = new List<ScanImageInfo>();
            IsScannerStateChangeNotified = false;
         
            // Fills the list with position entries now; images are filled in later by
            // LoadScanImages.
            _scanFileUseCase.AddScanInfoWithPositionToList(ScanImageList, PanoramaInfo);
        }
        
        /// <summary>
        ///  List containing all the ScanImageInfos for which thumbnails are required to display
        /// </summary>
        public List<ScanImageInfo> ScanImageList
        {
            get { return _scanImageList; }
            set
            {
                _scanImageList = value;
                OnPropertyChanged(nameof(ScanImageList));
            }
        }

        /// <summary>
        /// The image position to be loaded once user scroll throws the current image
        /// </summary>
        public int NextImagePosition
        {
            get
            {
                // Steps two ahead when valid, else stays put; e.g. with 10 images, position 3
                // gives 5 and position 8 gives 8.
                return IsValidNextImagePosition(_imagePosition) ? _imagePosition + _minNextPageCount : _imagePosition;
            }
        }

        /// <summary>
        /// The image position to be loaded once user scroll throws the current image in negative direction
        /// </summary>
        public int PrevImagePosition
        {
            get
            {
                // Steps back by _minNextPageCount (2), not _minPrevPageCount; e.g. position 5
                // gives 3, position 1 stays 1.
                return IsValidPrevImagePosition(_imagePosition) ? _imagePosition - _minNextPageCount : _imagePosition;
            }
        }

        /// <summary>
        /// Indicates the presence of next image( current position + 2) to load
        /// </summary>
        public bool IsNextImageAvailable
        {
            get
            {
                return _isNextImageAvailable;
            }
            set
            {
                _isNextImageAvailable = value;
                OnPropertyChanged(nameof(IsNextImageAvailable));
            }
        }

        /// <summary>
        /// Indicates the presence of previous image( current position - 1) to load
        /// </summary>
        public bool IsPrevImageAvailable
        {
            get
            {
                return _isPrevImageAvailable;
            }
            set
            {
                _isPrevImageAvailable = value;
                OnPropertyChanged(nameof(IsPrevImageAvailable));
            }
        }

        /// <summary>
        /// Orchastrates the scanned images loading 
        /// </summary>
        public void LoadScanImages()
        {
            // Each call makes a new token source and drops the old one without cancelling it; call
            // CancelImageLoading first to stop a running load.
            _imageLoadingCancellationToken = new CancellationTokenSource();
            _scanInfoDownloadAction = downloadedScanInfoCount => {
                // "Next" becomes available once more than two images have downloaded and the
                // current position has room ahead.
                if (downloadedScanInfoCount > _minNextPageCount&& IsValidNextImagePosition(_imagePosition))
                {
                    _isMinimumDataLoaded = true;
                    IsNextImageAvailable = true;
                }
            };
            _scanFileUseCase.UpdateScanImagesInList(ScanImageList, _panoramaInfo, _scanInfoDownloadAction, _imageLoadingCancellationToken);
        }

        /// <summary>
        ///  Handles the event of scrolled change of the image
        ///  Places the Prev and Next flags according to position and page count settings
        /// </summary>
        public void ImageGalleryDataScrolled(object sender, Xamarin.Forms.ItemsViewScrolledEventArgs scrolledEvent)
        {
            // A null event resets the position to 0.
            _imagePosition = scrolledEvent?.CenterItemIndex ?? 0;
            IsPrevImageAvailable = IsValidPrevImagePosition(_imagePosition);
            // Next stays off until the first download threshold is reached, even when the position
            // allows it.
            IsNextImageAvailable = IsValidNextImagePosition(_imagePosition) && _isMinimumDataLoaded;
        }

        public void CancelImageLoading()
        {
            _imageLoadingCancellationToken?.Cancel();
        }

        /// <summary>
        /// Tracks the event of opening an individual gallery view page
        /// </summary>
        public async Task TrackAnalyticsOpenImage()
        {
            await LorbeVioUseCase.SendAnalyticsEventAsync(TELVITROScanImageGallleryEvent.CreateEvent("VIEW_INDIVIDUAL_IMAGE_FROM_GALLERY"));
        }

        #region private methods

        private bool IsValidNextImagePosition(int imagePosition)
        {
            // With N images, valid positions are below N - 2; a null or short list makes every
            // position invalid.
            return imagePosition < ((ScanImageList?.Count ?? 0) - _minNextPageCount);
        }

        private bool IsValidPrevImagePosition(int imagePosition)
        {
            // Positions 0 and 1 have no previous page.
            return imagePosition > _minPrevPageCount;
        }

        #endregion
    }
}
