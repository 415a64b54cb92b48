/*
 * Shows a project's scan list, backed by a ScanListViewModel, and drives new-scan, scan-info and
 * deletion flows from it. The page listens for scan file events only while it is visible, and on
 * its first appearance it reopens the scan screen if the scanner is busy. New scans open
 * NewScanPage modally with this page as its review handler, and PrepareForScanReview pops that
 * screen once the scan's project is selected. Scan and project deletion share one confirmation
 * popup whose integer Tag tells the confirm and cancel handlers which action to take. A SkiaSharp
 * canvas under the bottom bar is painted once to cut out the area of the new-scan button.
 */
using System;
using System.Threading.Tasks;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

using privaro.Constants;
using privaro.EventArguments;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;

namespace privaro.Views
{
    public partial class ProjectScanListPage: MenuHandlerPage, Interfaces.IScanReviewHandler
    {
        /// <summary>
        /// Stored as the int Tag of the shared confirmation popup, so the confirm and cancel
        /// handlers can tell which deletion the popup was opened for.
        /// </summary>
        private enum ScanDataDeletePopupTag
        {
            ScanFile = 0,
            Project = 1
        }

        /// <summary>
        /// Passed as clipingRectTransparentSpace to CanvasUtils, so the cut-out around the new-scan
        /// button has this extra margin.
        /// </summary>
        const int _transparentSpace = 10;
        private SKCanvasView _canvasView;
        /// <summary>
        /// One popup instance serves both deletion kinds. ShowDeleteConfirmationPopup creates it on
        /// first use and subscribes its events only then.
        /// </summary>
        private ConfirmPopupPage _deleteScanConfirmationPopup;
        /// <summary>
        /// Both content view models are built on first use and reused for every later prompt of the
        /// same kind.
        /// </summary>
        private ConfirmationPopupViewModel _deleteProjectConfirmationViewModel;
        private ConfirmationPopupViewModel _deleteScanFileConfirmationViewModel;

        /// <summary>
        /// The cast holds because the constructor stores a ScanListViewModel in _viewModel.
        /// </summary>
        private ScanListViewModel _scanListViewModel => (ScanListViewModel)_viewModel;

        public ProjectScanListPage(ScanListViewModel scanListViewModel, EventHandler<ProjectInformation> OnDeleteProjectHandler)
        {
            _viewModel = scanListViewModel;
            InitializeComponent();
            // Must follow InitializeComponent, because it uses transparentContainerFrame from the
            // XAML.
            UpdateBottomBarTransparencyStyle();
            BindingContext = _viewModel;
            _scanListViewModel.OnReceiveError += OnReceiveError;
            // Hands the caller's handler to the view model, so the caller hears when
            // DeleteScanProject completes.
            _scanListViewModel.OnDeleteProjectComplete += OnDeleteProjectHandler;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Paired with UnregisterForScanFileEvents in OnDisappearing, so scan file events only
            // reach the page while it is shown.
            _scanListViewModel.RegisterForScanFileEventsAndLoadData();
            if (_scanListViewModel.IsInitialSession)
            {
                // If user gets disconnect from layer, launches app and moves to Project list screen
                // if scanning was in progress need to launch NewScan screen 
                _scanListViewModel.IsInitialSession = false;
                // The flag is cleared before this call, so returning to this page later does not
                // open the scan screen again.
                OpenScanScreenIfScanningInProgress();
            }
        }

        protected override void OnDisappearing()
        {
            _scanListViewModel.UnregisterForScanFileEvents();
            base.OnDisappearing();
        }

        public void PrepareForScanReview(string projectName)
        {
            // Posted to the main thread so the modal pop runs on the UI thread, whichever thread
            // calls this method.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // On scan completion, Shows updated scan list screen based on active project
                if (_scanListViewModel.SetProjectAsSelected(projectName))
                {
                    LogUtils.Log("ProjectScanListPage::PrepareForScanReview: On scan completion, Shows updated scan list screen based on active project");
                    // Pops the top modal page, which is the scan screen pushed from this page, and
                    // shows the list for the now-selected project.
                    await Navigation.PopModalAsync();
                }
                // On scan completion, Not dismissed the scan screen
                else
                {
                    LogUtils.Log("ProjectScanListPage::PrepareForScanReview: On scan completion, Not dismissed the scan screen. Reason: SetScanProject failed");
                }
            });
        }

        #region Handlers
        private void UpdateBottomBarTransparencyStyle()
        {
            _canvasView = new SKCanvasView();
            _canvasView.PaintSurface += OnCanvasViewPaintSurface;
            transparentContainerFrame.Content = _canvasView;
            _canvasView.BackgroundColor = Color.Transparent;
        }

        protected override bool OnBackButtonPressed()
        {
            // The default true consumes the back press. Back navigation happens only when the
            // popup stack exists and is empty.
            var status = true;

            var popupStack = PopupNavigation.Instance?.PopupStack;
            // If Instance is null, the stack is null and null <= 0 is false, so the press stays
            // consumed and the search text is kept.
            if (popupStack?.Count <= 0)
            {
                _scanListViewModel.ClearSearchText();
                status = base.OnBackButtonPressed();
            }

            return status;
        }

        private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs skPaintSurfaceEventArgs)
        {
            SKImageInfo info = skPaintSurfaceEventArgs.Info;
            SKSurface surface = skPaintSurfaceEventArgs.Surface;
            SKCanvas canvas = surface.Canvas;

            // With no argument, Clear fills the surface with transparent pixels before clipping.
            canvas.Clear();

            var containerRect = new SKRectI(info.Rect.Left, info.Rect.Top, info.Rect.Right, info.Rect.Bottom);
            var clipingRect = newButtonContainerFrame.Bounds.ToSKRect();

            var operation = new CanvasOperationDetails()
            {
                containerRect = containerRect,
                clipingRect = clipingRect,
                clipingRectTransparentSpace = _transparentSpace,
                clipingRectCornerRadius = newButtonContainerFrame.CornerRadius
            };
            // Difference leaves the container minus the button's rounded rect and its margin,
            // giving a see-through cut-out where the new-scan button sits.
            CanvasUtils.PerformClipOperation(canvas, operation, SKRegionOperation.Difference);
            // The handler detaches after its first paint, so later PaintSurface events on this
            // canvas are not handled.
            _canvasView.PaintSurface -= OnCanvasViewPaintSurface;
        }

        protected override void HandleMenuClicked(object sender, EventArgs e)
        {
            // Closes any open swipe item before the menu opens.
            _scanListViewModel.CloseOpenedSwipeItem();
            base.HandleMenuClicked(sender, e);
        }

        async void NewButtonClickedAsync(object sender, EventArgs e)
        {
            // A non-null message means an SD card fault. The alert is shown and no scan screen is
            // opened.
            var sdCardFaultMessage = _scanListViewModel.GetSDCardErrorStatus();
            if (sdCardFaultMessage != null)
            {
                await DisplayAlert(sdCardFaultMessage.Title, sdCardFaultMessage.Message,
                    AppResources.AlertOKButtonTitle);
                return;
            }

            Button NewButton = sender as Button;
            if (NewButton != null)
            {
                // Disabled while PushModalAsync is awaited, so repeat taps cannot push a second
                // scan page. The button is re-enabled once the push completes, not when the scan
                // page closes.
                NewButton.IsEnabled = false;
                _scanListViewModel.CloseOpenedSwipeItem();
                // Passing this page as the IScanReviewHandler lets the scan screen call
                // PrepareForScanReview when a scan finishes.
                await Navigation.PushModalAsync(new NewScanPage(this, _scanListViewModel.ProjectFolderName));
                NewButton.IsEnabled = true;
            }
        }

        async void OnDeviceDetailButtonTappedAsync(object sender, EventArgs e)
        {
            var deviceDetaiButton = sender as ImageButton;
            if (deviceDetaiButton != null)
            {
                _scanListViewModel.CloseOpenedSwipeItem();
                deviceDetaiButton.IsEnabled = false;
                // Same guard as the new-scan button: disabled for the duration of the push only.
                await Navigation.PushAsync(new ScannerDisconnectPage());
                deviceDetaiButton.IsEnabled = true;
            }
        }

        void HandleSearchTextChanged(object sender, SearchBarEventArgs e)
        {
            // Collapses the options menu before the list is filtered for the new text.
            _scanListViewModel.ResetViewMoreOptions();
            _scanListViewModel.ShowSearchResult(e.SearchText);
        }

        void ShowScanListFetchError(string messge)
        {
            // Marshalled to the UI thread. DisplayAlert is not awaited, so this returns before the
            // user dismisses it.
            Device.BeginInvokeOnMainThread(() =>
            {
                DisplayAlert(AppResources.Error, messge, AppResources.Dismiss);
            });
        }

        protected async void OnConfirmDeleteActionPopupAsync(object sender, EventArgs e)
        {
            // Null until the first delete prompt has been shown.
            if (_deleteScanConfirmationPopup != null)
            {
                // For scan file deletion
                if (_deleteScanConfirmationPopup.Tag == (int)ScanDataDeletePopupTag.ScanFile)
                    _scanListViewModel.DeleteScanData();
                // For whole project deletion
                else if (_deleteScanConfirmationPopup.Tag == (int)ScanDataDeletePopupTag.Project)
                    _scanListViewModel.DeleteScanProject();

                // The delete calls are not awaited here. The popup is dismissed right after the
                // deletion is started.
                await DismissConfirmationPopup();
            }
        }

        protected async void OnCancelDeleteActionPopupAsync(object sender, EventArgs e)
        {
            // Perform any cleanup required on dismissing task confirmation popup

            await DismissConfirmationPopup();

            // The Tag still holds the value set when the popup was shown. For a scan file the
            // swipe item closes, and for a project the options menu collapses.
            if (_deleteScanConfirmationPopup != null)
            {
                // For scan file deletion
                if (_deleteScanConfirmationPopup.Tag == (int)ScanDataDeletePopupTag.ScanFile)
                    _scanListViewModel.CloseSwipeItem();
                // For whole project deletion
                else if (_deleteScanConfirmationPopup.Tag == (int)ScanDataDeletePopupTag.Project)
                    _scanListViewModel.ResetViewMoreOptions();
            }
        }

        /// <summary>
        /// Event handler to open the scan info page when a scan item is tapped.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="eventArgs">Event arguments.</param>
        async void ScanItemTapped(object sender, EventArgs eventArgs)
        {
            // To lock the multiple tap event
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                var parameter = (eventArgs as TappedEventArgs);
                ScanModel scanModel = parameter.Parameter as ScanModel;
                if (scanModel != null)
                {
                    // Navigate to scan info screen
                    _scanListViewModel.ResetViewMoreOptions();
                    // The callback lets the info page report a deletion back, so this list can
                    // drop the scan and pop the info page.
                    await Navigation.PushAsync(new ScanInfoPage(scanModel, OnScanFileDeletedFromInfoPage));
                    // Clears the list selection after the push completes.
                    ScanListView.SelectedItem = null;

                    AppUtils.UnlockView(sender);
                }
            }
        }

        async void DeleteScanTapped(object sender, EventArgs eventArgs)
        {
            // To lock the multiple tap event
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                var parameter = (eventArgs as TappedEventArgs).Parameter;
                ScanModel scanModel = parameter as ScanModel;
                // Add the acitons releated to deleteing scan
                if (scanModel != null && scanModel.IsDataUpdateAllowed)
                {
                    // Collapses the options menu before the scan-delete prompt is shown.
                    _scanListViewModel.ResetViewMoreOptions();

                    // Built once and reused for every scan-file delete prompt.
                    if(_deleteScanFileConfirmationViewModel == null)
                        _deleteScanFileConfirmationViewModel = new ConfirmationPopupViewModel(
                        AppResources.DeleteScanConfirmationTitle, AppResources.DeleteScanConfirmationSubTitle,
                        AppResources.DeleteProjectConfirmationMessage);

                    await ShowDeleteConfirmationPopup(_deleteScanFileConfirmationViewModel, ScanDataDeletePopupTag.ScanFile); // Create a confirmation pop and show
                    // Records which scan the user picked. DeleteScanData is later called on the
                    // view model if the user confirms.
                    _scanListViewModel.CurrentScanForDeletion = scanModel;
                }

                // Unlocks both when the prompt was shown and when the scan was null or
                // IsDataUpdateAllowed was false.
                AppUtils.UnlockView(sender);
            }
        }

        void OnNavigationRightButtonTapped(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // Toggle the delete options view
                _scanListViewModel.ToggleViewMoreOptions();
                AppUtils.UnlockView(sender);
            }
        }

        async void OnDeleteProjectOptionTapped(object sender, EventArgs eventArgs)
        {
            // Action cannot be completed when scanner is not idle
            if (_scanListViewModel.IsScannerIdle && AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // Reached only when the scanner is idle. The && short-circuits, so a busy scanner
                // never takes the view lock and needs no unlock.
                if (_deleteProjectConfirmationViewModel == null)
                    _deleteProjectConfirmationViewModel = new ConfirmationPopupViewModel(
                    AppResources.DeleteProjectConfirmationTitle, AppResources.DeleteProjectConfirmationSubTitle,
                    AppResources.DeleteProjectConfirmationMessage);

                await ShowDeleteConfirmationPopup(_deleteProjectConfirmationViewModel, ScanDataDeletePopupTag.Project); // Create a confirmation pop and show
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Passed to ScanInfoPage and invoked when a scan is deleted there.
        /// </summary>
        async void OnScanFileDeletedFromInfoPage(object sender, ScanModel scanModel)
        {
            // Remove the scan file from current scans listing
            _scanListViewModel.RemoveDeletedScanFromList(scanModel);

            // Navigate back to the scan listing page
            await Navigation.PopAsync();
        }

        async Task ShowDeleteConfirmationPopup(ConfirmationPopupViewModel popupContentViewModel, ScanDataDeletePopupTag tag)
        {
            // The first call creates the popup and subscribes its handlers. Later calls only swap
            // the content and Tag, so each handler stays subscribed once.
            if(_deleteScanConfirmationPopup == null)
            {
                _deleteScanConfirmationPopup = new ConfirmPopupPage(popupContentViewModel, (int)tag);
                _deleteScanConfirmationPopup.OnCancelPopup += OnCancelDeleteActionPopupAsync;
                _deleteScanConfirmationPopup.OnConfirmAction += OnConfirmDeleteActionPopupAsync;
            }
            else
                _deleteScanConfirmationPopup.UpdatePopupContent(popupContentViewModel, (int)tag);

            var popupStack = PopupNavigation.Instance?.PopupStack;
            // Checks only the bottom entry of the stack. Example: an empty stack gives Count 0, so
            // isShown is false and the popup is pushed; if a ConfirmPopupPage is already at index
            // 0, the same instance is not pushed again.
            bool isShown = popupStack?.Count > 0 && popupStack[0] is ConfirmPopupPage;

            if (!isShown)
                await PopupNavigation.Instance.PushAsync(_deleteScanConfirmationPopup);
        }

        private void OpenScanScreenIfScanningInProgress()
        {
            // Only a non-idle scanner leads to the scan screen being opened.
            if (!_scanListViewModel.IsScannerIdle)
            {
                // The push runs on the UI thread, and any exception from it is logged rather than
                // thrown.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    try
                    {
                        await Navigation.PushModalAsync(new NewScanPage(this, null));
                    }
                    catch (Exception e)
                    {
                        LogUtils.Log($"Exception while opening the new scan screen : {e}");
                    }
                });
            }
        }

        ~ProjectScanListPage()
        {
            // The finalizer runs only when the garbage collector collects the page. It detaches
            // the error handler and both popup handlers where those objects exist.
            if (_scanListViewModel != null)
            {
                _scanListViewModel.OnReceiveError -= OnReceiveError;
            }
            if(_deleteScanConfirmationPopup != null)
            {
                _deleteScanConfirmationPopup.OnCancelPopup -= OnCancelDeleteActionPopupAsync;
                _deleteScanConfirmationPopup.OnConfirmAction -= OnConfirmDeleteActionPopupAsync;
            }
        }
        #endregion
    }
}
