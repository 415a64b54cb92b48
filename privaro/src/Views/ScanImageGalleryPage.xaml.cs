using System;
using privaro.ViewModels;
using Xamarin.Forms;

namespace privaro.Views
{
    public partial class ScanImageGalleryPage : BaseContentPage
    {
        /// <summary>
        /// Typed view of the base class view model; the cast fails unless _viewModel holds a
        /// ScanImageGalleryViewModel.
        /// </summary>
        private ScanImageGalleryViewModel _scanImageGalleryViewModel => (ScanImageGalleryViewModel)_viewModel;

        public ScanImageGalleryPage(ScanImageGalleryViewModel viewModel)
        {
            // Assigned before InitializeComponent so the typed accessor works once XAML elements
            // exist.
            _viewModel = viewModel;
            InitializeComponent();
            BindingContext = _viewModel;
        }

        #region Base Content Page Events

        /// <summary>
        /// To do on page appear
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _scanImageGalleryViewModel.LoadScanImages();
            // Subscribed here and removed in OnDisappearing so each appearance adds exactly one
            // handler.
            ImageGalleryCollectionView.Scrolled += _scanImageGalleryViewModel.ImageGalleryDataScrolled;
        }

        /// <summary>
        /// To do on page disappear
        /// </summary>
        protected override void OnDisappearing()
        {
            ImageGalleryCollectionView.Scrolled -= _scanImageGalleryViewModel.ImageGalleryDataScrolled;
            base.OnDisappearing();
        }
        #endregion

        #region Private helper methods

        /// <summary>
        /// Event to open single tapped image in full screen
        /// </summary>
        private async void OnGalleryImageTapped(object sender, ImageSource imageSource)
        {
            // Locking the tapped view ignores repeated taps until the viewer is pushed and
            // analytics is sent.
            if (Utility.AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // A null or empty source opens nothing, but the view is still unlocked.
                if (!(imageSource?.IsEmpty ?? true))
                {
                    await Navigation.PushModalAsync(new ImageViewerPage(imageSource));
                    await _scanImageGalleryViewModel.TrackAnalyticsOpenImage();
                }
                Utility.AppUtils.UnlockView(sender);
            }
        }
        
        /// <summary>
        /// Action method to call on button click - previous
        /// </summary>
        void OnPreviousButtonTapped(object sender, System.EventArgs e)
        {
            if (Utility.AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // Group index -1 scrolls the ungrouped list to the item index given by the view
                // model.
                ImageGalleryCollectionView.ScrollTo(_scanImageGalleryViewModel.PrevImagePosition, -1, ScrollToPosition.MakeVisible, true);
                Utility.AppUtils.UnlockView(sender);
            }       
        }

        /// <summary>
        /// Action method to call on button click - next
        /// </summary>
        void OnNextButtonTapped(object sender, System.EventArgs e)
        {
            if (Utility.AppUtils.GetViewStatusAndLockOnce(sender))
            {
                ImageGalleryCollectionView.ScrollTo(_scanImageGalleryViewModel.NextImagePosition, -1, ScrollToPosition.MakeVisible, true);
                Utility.AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Method to cancel fetching scan images and navigate to previous page
        /// </summary>
        public override void PopToPreviousPageAsync(object sender, EventArgs e)
        {
            // Image loading is cancelled before leaving so it does not continue after the page is
            // gone.
            _scanImageGalleryViewModel.CancelImageLoading();
            base.PopToPreviousPageAsync(sender, e);
        }
        #endregion
    }
}
