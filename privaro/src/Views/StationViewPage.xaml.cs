using System;
using System.Threading.Tasks;
using privaro.CustomViews;
using privaro.Utility;
using privaro.ViewModels;
using Urho.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using AppResource = privaro.Resource.AppResources;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StationViewPage : BaseContentPage
    {
        #region Variables
        private String _stationViewImageLocation;
        /// <summary>
        /// Milliseconds to wait after destroying the Urho surface before the page is popped.
        /// </summary>
        private int _delayBeforePopupPage = 250;
        #endregion

        /// <summary>
        /// Constructor for StationViewPage
        /// </summary>
        /// <param name="stationName"><see cref="String"/> Object containing station name</param>
        /// <param name="stationViewImagePath"><see cref="String"/> Object containing station image path</param>
        public StationViewPage(String stationName, String stationViewImagePath)
        {
            _viewModel = new StationViewModel(stationName);
            InitializeComponent();
            BindingContext = _viewModel;
            _stationViewImageLocation = stationViewImagePath;
            // The back button is blocked here; leaving the page goes through
            // PopToPreviousPageAsync, which destroys the surface first.
            _restrictBackNavigation = true;
            // The constructor does not wait for the load; it is queued on the UI thread because
            // UrhoSurface.Show has to run there.
            Device.BeginInvokeOnMainThread(async () => await LoadStationViewerAsync());
        }
        /// <summary>
        /// Loads station viewer on main thread
        /// </summary>
        protected async Task LoadStationViewerAsync()
        {
            try
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    // A full collection is forced before a new Urho surface is created on Android.
                    GC.Collect(); /* collect all unused objects to be garbage collected */
                }
                await UrhoSurface.Show<StationViewer>(new StationViewerOptions(_stationViewImageLocation));
            }
            catch (Exception e)
            {
                LogUtils.Log($"StationViewPage::LoadStationViewerAsync Exception while loading the StationViewer: {e.Message}");
                await DisplayAlert(AppResource.Error, AppResource.StationViewImageLoadError, AppResource.Dismiss);
                // On failure the user leaves through the same path as the back action, so the
                // surface is still destroyed.
                PopToPreviousPageAsync(CustomNavBarView, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Unloads station viewer on Man thread
        /// </summary>
        protected async Task UnloadStationViewerAsync()
        {
            UrhoSurface.OnDestroy();
            await Task.Delay(_delayBeforePopupPage); // wait to unload surface 
        }
        /// <summary>
        /// Override function to pop to previous page, view is unloaded before transient.
        /// </summary>
        /// <param name="sender"><see cref="Object"/></param>
        /// <param name="e"><see cref="EventArgs"/></param>
        public async override void PopToPreviousPageAsync(object sender, EventArgs e)
        {
            // The view lock stops a second tap from destroying the surface twice or popping two
            // pages.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // The surface is torn down and the delay waited out before navigation starts.
                await UnloadStationViewerAsync();
                base.PopToPreviousPageAsync(sender, e);
                AppUtils.UnlockView(sender);
            }
        }
    }
}
