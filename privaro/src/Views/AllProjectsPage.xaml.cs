/*
 * Shows the list of scan projects and handles tapping a project, searching, deleting through a
 * confirmation popup, starting a new project or scan, and exiting the app. The constructor creates
 * a ScanProjectListViewModel and subscribes to its error and active-project events. OnAppearing
 * and OnDisappearing register and unregister the view model's project events, but skip this while
 * _isScanReviewFlow is set. PrepareForScanReview sets that flag so the modal scan page can be
 * swapped for a project scan list without the project events being re-registered. The back button
 * asks before exiting, then waits for a disconnect message before closing the app on Android.
 */
using System;
using System.Collections.Generic;
using privaro.CustomViews;
using privaro.EventArguments;
using privaro.Interfaces;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.ViewModels;
using Newtonsoft.Json;
using Rg.Plugins.Popup.Services;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.Utility;
using Rg.Plugins.Popup.Pages;
using privaro.Core;
using SkiaSharp;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AllProjectsPage : MenuHandlerPage, IScanReviewHandler
    {
        /// <summary>
        /// Passed to the clip operation as clipingRectTransparentSpace, the margin around the
        /// new-button frame. Its units are the ones CanvasUtils uses.
        /// </summary>
        private const int _transparentSpace = 10;
        /// <summary>
        /// Created once by UpdateBottomBarTransparencyStyle and placed inside
        /// transparentContainerFrame. Its paint handler removes itself after the first paint.
        /// </summary>
        private SKCanvasView _canvasView;
        /// <summary>
        /// Typed view of the base _viewModel. The constructor assigns a ScanProjectListViewModel
        /// before any use, so the cast holds afterwards.
        /// </summary>
        private ScanProjectListViewModel _scanProjectListViewModel => (ScanProjectListViewModel)_viewModel;
        /// <summary>
        /// Built on the first delete tap and reused for every later one. Its two handlers are
        /// attached once, when it is built, and removed in the finalizer.
        /// </summary>
        private ConfirmPopupPage _deleteProjectConfirmationPopup;
        /// <summary>
        /// Attached to the page's Content, so a tap anywhere on the page reaches
        /// AllProjectPageTapped.
        /// </summary>
        private TapGestureRecognizer _allProjectPageTapGestureRecognizer = new TapGestureRecognizer();
        /// <summary>
        /// Set only after the user confirms exit and the two disconnect subscriptions exist.
        /// OnDisappearing unsubscribes only when it is set.
        /// </summary>
        bool _hasSubscribedDisconnectionMsg;
        /// <summary>
        /// True only while PrepareForScanReview pops the scan modal and pushes the scan list.
        /// OnAppearing and OnDisappearing check it so that this transition neither reloads data nor
        /// drops the view model's project events.
        /// </summary>
        private bool _isScanReviewFlow;

        public AllProjectsPage() : base()
        {
            // Must run first: UpdateBottomBarTransparencyStyle uses transparentContainerFrame, and
            // the next lines use Content, both of which come from the XAML.
            InitializeComponent();
            // Must be assigned before _scanProjectListViewModel is read, because that property
            // just casts this field.
            _viewModel = new ScanProjectListViewModel();
            BindingContext = _viewModel;
            UpdateBottomBarTransparencyStyle();
            IsHomePage = true;
            _allProjectPageTapGestureRecognizer.Tapped += AllProjectPageTapped;
            Content.GestureRecognizers.Add(_allProjectPageTapGestureRecognizer);
            _scanProjectListViewModel.OnReceiveError += OnReceiveError;
            _scanProjectListViewModel.OnActiveProjectReceived += OpenActiveProject;
            DisabledMenuItems = new List<int> { 0 };
        }

        /// <summary>
        /// Called through IScanReviewHandler; NewButtonClickedAsync hands this page to NewScanPage.
        /// It marks the named project as selected and navigates only when that succeeds and project
        /// info came back.
        /// </summary>
        public void PrepareForScanReview(string projectName)
        {
            var (isProjectSelected, projectInfo) = _scanProjectListViewModel.SetScanCompletedProjectAsSelected(projectName);

            if (isProjectSelected && projectInfo != null)
            {
                LogUtils.Log($"{nameof(AllProjectsPage)}::{nameof(PrepareForScanReview)}: On scan completion, showing Scan list screen with valid project details");
                Device.BeginInvokeOnMainThread(async () =>
                {
                    // Set before the pop, because popping the modal makes this page appear and the
                    // push makes it disappear. With the flag set, neither event registers or
                    // unregisters project events. It is cleared only after both awaits finish.
                    _isScanReviewFlow = true;
                    await Navigation.PopModalAsync(false);
                    await Navigation.PushAsync(new ProjectScanListPage(new ScanListViewModel(projectInfo, false), OnProjectDeletedFromList), false);
                    _isScanReviewFlow = false;
                });
            }
            else
            {
                // When the view model returns false or no project info, nothing navigates and the
                // scan screen stays open.
                LogUtils.Log($"{nameof(ProjectScanListPage)}::{nameof(PrepareForScanReview)}: On scan completion, Not dismissed the scan screen & moved to list. Reason: SetScanCompletedProjectAsSelected failed");
            }
        }

        /// <summary>
        /// Event handler for All projects page click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void AllProjectPageTapped(object sender, EventArgs eventArgs)
        {
            // A tap anywhere on the page closes any open delete option container.
            _scanProjectListViewModel.DismissDeleteFrameContainer();
        }

        /// <summary>
        /// Update transparancy style of button at bottom bar
        /// </summary>
        private void UpdateBottomBarTransparencyStyle()
        {
            // Called once, from the constructor.
            _canvasView = new SKCanvasView();
            _canvasView.PaintSurface += OnCanvasViewPaintSurface;
            // The canvas fills transparentContainerFrame, so the surface size follows that frame.
            transparentContainerFrame.Content = _canvasView;
            _canvasView.BackgroundColor = Color.Transparent;
        }

        /// <summary>
        /// Paint surface of transparent background to give the appearance
        /// of new scan button Container
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="skPaintSurfaceEventArgs"></param>
        private void OnCanvasViewPaintSurface(object sender, SKPaintSurfaceEventArgs skPaintSurfaceEventArgs)
        {
            SKImageInfo info = skPaintSurfaceEventArgs.Info;
            SKSurface surface = skPaintSurfaceEventArgs.Surface;
            SKCanvas canvas = surface.Canvas;

            // Clear() with no colour leaves the surface transparent before the clip operation
            // draws.
            canvas.Clear();
            // Integer rectangle covering the whole drawing surface in pixels.
            SKRectI containerRect = new SKRectI(
                info.Rect.Left, info.Rect.Top,
                info.Rect.Right, info.Rect.Bottom
            );

            // The bounds of the new-button frame become the area cut out of the container.
            SKRect cliptingRect = newButtonContainerFrame.Bounds.ToSKRect();

            CanvasOperationDetails canvasOperationDetails = new CanvasOperationDetails()
            {
                containerRect = containerRect,
                clipingRect = cliptingRect,
                clipingRectTransparentSpace = _transparentSpace,
                clipingRectCornerRadius = newButtonContainerFrame.CornerRadius,
            };

            // With SKRegionOperation.Difference, the button rectangle, widened by the transparent
            // space and given the frame's corner radius, is subtracted from the container region.
            CanvasUtils.PerformClipOperation(canvas, canvasOperationDetails, SKRegionOperation.Difference);

            // The handler unsubscribes itself, so this drawing happens once. Later invalidations
            // or size changes do not run it again, so the cutout keeps the button bounds from the
            // first paint.
            _canvasView.PaintSurface -= OnCanvasViewPaintSurface;
        }

        /// <summary>
        ///  Event handler for AllProjectPage screen appearing
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Skipped during scan review so that popping the scan modal does not reload the list.
            if (!_isScanReviewFlow)
            {
                _scanProjectListViewModel.RegisterForProjectEventsAndLoadData();
            }

            // The focus handlers are attached only on Android. They are attached on every
            // appearing and removed in OnDisappearing, which keeps them from piling up.
            if (Device.RuntimePlatform == Device.Android)
            {
                ProjectSearchBar.OnSearchTextUnFocused += OnSearchTextUnFocused;
                ProjectSearchBar.OnSearchTextFocused += OnSearchTextFocused;
            }
        }

        /// <summary>
        /// Event handler for search bar is focused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchTextFocused(object sender, FocusEventArgs e)
        {
            // While the search bar has focus, a blank view one list row high is reserved below the
            // list. The resource lookup throws if the key is missing, and the cast throws if the
            // value is not an int.
            bottomSpaceView.HeightRequest = (int)Resources["ProjectListRowHeight"];
        }

        /// <summary>
        /// Event handler for search bar is unfocused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSearchTextUnFocused(object sender, FocusEventArgs e)
        {
            bottomSpaceView.HeightRequest = 0;
        }

        /// <summary>
        /// Event handler for project item tap
        /// </summary>
        /// <param name="projectItem"></param>
        private async void HandleProjectItemTapped(object sender, SelectedItemChangedEventArgs projectItem)
        {
            // Setting SelectedItem to null at the end raises this event again with null; this
            // check ignores that second call.
            if (projectItem.SelectedItem != null)
            {
                (sender as ListView).IsEnabled = false;
                // The list is disabled before awaiting navigation to block a second selection
                // during the push; it is re-enabled and the selection cleared afterwards, also
                // when SelectProject fails.
                var selectedProject = (ProjectInformation)projectItem.SelectedItem;
                // When SelectProject fails, nothing navigates, but the list is still re-enabled
                // and its selection cleared.
                if (_scanProjectListViewModel.SelectProject(selectedProject))
                {
                    await Navigation.PushAsync(new ProjectScanListPage(new ScanListViewModel(selectedProject, false), OnProjectDeletedFromList));
                }
                (sender as ListView).IsEnabled = true;
                ((ListView)sender).SelectedItem = null;
                // Dismiss the container if the Delete project is opened before navigating
                _scanProjectListViewModel.DismissDeleteFrameContainer();
            }
        }

        /// <summary>
        /// Event handler for AllProjectPage screen disappearing
        /// </summary>
        protected override void OnDisappearing()
        {
            // Unsubscribes only after ConfirmAndExitAppAsync has subscribed. The message names and
            // sender types must match the ones used there.
            if (_hasSubscribedDisconnectionMsg)
            {
                MessagingCenter.Unsubscribe<SensorController, string>(this, "DisconnectCompleted");
                MessagingCenter.Unsubscribe<TPSDKConnectionRepo, ScannerEventStatus>(this, "ScannerDisconnectError");
            }

            // Mirrors the check in OnAppearing, so project events stay registered across the
            // scan-review navigation.
            if (!_isScanReviewFlow)
            {
                _scanProjectListViewModel.UnregisterForProjectEvents();
            }

            if (Device.RuntimePlatform == Device.Android)
            {
                ProjectSearchBar.OnSearchTextUnFocused -= OnSearchTextUnFocused;
                ProjectSearchBar.OnSearchTextFocused -= OnSearchTextFocused;
            }

            base.OnDisappearing();
        }

        /// <summary>
        /// Event handler for Project search bar text change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleSearchTextChanged(object sender, SearchBarEventArgs e)
        {
            // The list is filtered first, then any open delete container is closed, so a stale row
            // option does not stay open.
            _scanProjectListViewModel.ShowSearchResult(e.SearchText);
            _scanProjectListViewModel.DismissDeleteFrameContainer();
        }

        /// <summary>
        /// Event handler for Project delete container tapped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private async void OnProjectDeleteContainerTapped(object sender, EventArgs eventArgs)
        {
            // The handler expects TappedEventArgs whose Parameter is the row's ProjectInformation.
            var tappedEventArgs = eventArgs as TappedEventArgs;
            var projectInformation = tappedEventArgs.Parameter as ProjectInformation;
            // Projects that do not allow data updates get no confirmation popup.
            if (projectInformation.IsDataUpdateAllowed)
            {
                if (_deleteProjectConfirmationPopup == null)
                {
                    ConfirmationPopupViewModel confirmationPopupViewModel = new ConfirmationPopupViewModel(
                        AppResources.DeleteProjectConfirmationTitle,
                        AppResources.DeleteProjectConfirmationSubTitle,
                        AppResources.DeleteProjectConfirmationMessage
                    );
                    _deleteProjectConfirmationPopup = new ConfirmPopupPage(confirmationPopupViewModel, 0);
                    _deleteProjectConfirmationPopup.OnCancelPopup += OnCancelDeleteActionPopupAsync;
                    _deleteProjectConfirmationPopup.OnConfirmAction += OnConfirmDeleteActionPopupAsync;
                }

                // PopupStack is read only when the popup navigation instance exists.
                IReadOnlyList<PopupPage> popupStack = PopupNavigation.Instance?.PopupStack;
                // Pushes only when no popup is showing or the first one is not a ConfirmPopupPage.
                // For example, a second tap while the confirmation is open finds a
                // ConfirmPopupPage at index 0 and does not push it again.
                if (popupStack == null || popupStack.Count <= 0 || !(popupStack[0] is ConfirmPopupPage _))
                {
                    await PopupNavigation.Instance.PushAsync(_deleteProjectConfirmationPopup, true);
                }

                LogUtils.Log($"AllProject::{nameof(OnProjectDeleteContainerTapped)} {projectInformation.Name}");
            }
        }

        /// <summary>
        /// Event handler for OnConfirm action button click of popup
        /// </summary>
        protected async void OnConfirmDeleteActionPopupAsync(object sender, EventArgs e)
        {
            // DeleteProject takes no project argument; the view model decides which project is
            // deleted.
            _scanProjectListViewModel.DeleteProject();
            await DismissConfirmationPopup();
        }

        /// <summary>
        /// Event handler for OnCancel action button click of popup
        /// </summary>
        protected async void OnCancelDeleteActionPopupAsync(object sender, EventArgs e)
        {
            // Dismiss the popup
            await DismissConfirmationPopup();
            // Closes the popup first, then the row's delete container, so the list returns to its
            // normal state.
            _scanProjectListViewModel.DismissDeleteFrameContainer();
        }

        /// <summary>
        /// Event handler for Project option container tapped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnProjectOptionTapped(object sender, EventArgs eventArgs)
        {
            var tappedEventArgs = eventArgs as TappedEventArgs;
            var projectInformation = tappedEventArgs.Parameter as ProjectInformation;

            // Acts as a toggle. Tapping the option on a row whose delete option is already open
            // closes it; any other tap opens the container for this row.
            if (projectInformation?.IsDeletionOptionEnabled == true)
            {
                _scanProjectListViewModel.DismissDeleteFrameContainer();
                return;
            }

            _scanProjectListViewModel.OpenProjectDeleteContainer(projectInformation);
        }

        /// <summary>
        /// Hander event for project deleted from project list
        /// and navigate to previous screen when no projects are available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="projectInformation"></param>
        private async void OnProjectDeletedFromList(object sender, ProjectInformation projectInformation)
        {
            // The project is removed from this list first, then one page is popped, on every call.
            _scanProjectListViewModel.RemoveDeletedProjectFromList(projectInformation);
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Android Hardware back button pressed handler
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // A missing popup navigation instance gives null, and then no exit prompt is shown.
            IReadOnlyList<PopupPage> popupStack = PopupNavigation.Instance?.PopupStack;
            // The exit prompt appears only when no popup is open. With a popup open, the back
            // press is just consumed.
            if (popupStack != null && popupStack.Count <= 0)
            {
                // Show confirmation and Exit app on close
                ConfirmAndExitAppAsync();
            }

            // Returning true stops the system from handling the back press, so this home page is
            // never popped by it.
            return true;
        }

        /// <summary>
        /// To confirm app is closed & disconnect the scanner
        /// </summary>
        private async void ConfirmAndExitAppAsync()
        {
            // DisplayAlert returns true only when the AlertYes button is chosen.
            bool isExitApp = await DisplayAlert(AppResources.Confirmation,
                AppResources.AppExitConfirmMessage,
                AppResources.AlertYes, AppResources.AlertCancel);
            if (isExitApp)
            {
                // Both subscriptions are made before the disconnect starts, so either the
                // completion message or the error message quits the app.
                MessagingCenter.Subscribe<SensorController, string>(
                    this, "DisconnectCompleted", (sensor, statusMessage) => { QuitApp(); });
                MessagingCenter.Subscribe<TPSDKConnectionRepo, ScannerEventStatus>(
                    this, "ScannerDisconnectError", (repo, eventStatus) => { QuitApp(); });

                _hasSubscribedDisconnectionMsg = true;
                // The app closes only when one of the two messages above arrives after this call.
                _scanProjectListViewModel.DisconnectScannerConnection();
            }
        }

        /// <summary>
        /// Close/exit application
        /// </summary>
        private void QuitApp()
        {
            // Runs on the main thread whatever thread sent the message. Only Android ends the
            // session and closes the app; other platforms do nothing here.
            Device.BeginInvokeOnMainThread(() =>
            {
                if (Device.RuntimePlatform == Device.Android)
                {
                    _viewModel.EndScannerConnectedSession();
                    DependencyService.Get<ICloseApplication>().CloseApp();
                }
            });
        }

        /// <summary>
        /// Event handler for New project button tap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void NewButtonClickedAsync(object sender, EventArgs e)
        {
            // Locks the sender against repeated taps until UnlockView runs after the awaited
            // navigation or alert.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // In New mode the button creates a project; otherwise it opens NewScanPage with
                // this page as its scan-review handler.
                if (_scanProjectListViewModel.NewOptionActionMode == Constants.Constant.PrimaryActionMode.New)
                {
                    // A non-null SD card status blocks project creation and shows its title and
                    // message instead.
                    ScannerErrorStatus sdCardErrorStatus = _scanProjectListViewModel.GetSDCardErrorStatus();
                    if (sdCardErrorStatus != null)
                    {
                        await DisplayAlert(
                                    sdCardErrorStatus.Title,
                                    sdCardErrorStatus.Message,
                                    AppResources.AlertOKButtonTitle);
                    }
                    else
                    {
                        // Navigate to Create project page
                        await Navigation.PushModalAsync(new CreateNewProjectPage(
                        _scanProjectListViewModel.AvailableProjectNameList, OnNewProjectCreated));

                        // Dismiss the container if the Delete project is opened before navigating.
                        _scanProjectListViewModel.DismissDeleteFrameContainer();
                    }
                }
                else
                {
                    // NewScanPage later calls PrepareForScanReview on this page.
                    await Navigation.PushModalAsync(new NewScanPage(this));
                }
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Event handler for Scanner device details button tapped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnDeviceDetailButtonTappedAsync(object sender, EventArgs e)
        {
            // Same lock pattern as the new button. Any open delete container is closed before
            // navigating.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _scanProjectListViewModel.DismissDeleteFrameContainer();
                await Navigation.PushAsync(new ScannerDisconnectPage());
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Open previous active project after connection completion
        /// </summary>
        private void OpenActiveProject(object sender, ProjectInformation activeProject)
        {
            // Navigates only when the project has folderInfo and selection succeeds. The push is
            // marshalled to the main thread because this runs from a view model event.
            if (activeProject?.folderInfo != null && _scanProjectListViewModel.SelectProject(activeProject))
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PushAsync(new ProjectScanListPage(new ScanListViewModel(activeProject, true),
                       OnProjectDeletedFromList));
                });
            }
        }

        /// <summary>
        /// Event handler handles new project created supplying new projec info object as e
        /// </summary>
        private async void OnNewProjectCreated(object sender, ProjectInformation newProjectInformation)
        {
            // The create-project modal is dismissed first, and only then is the new project added
            // and opened.
            await Navigation.PopModalAsync();
            _scanProjectListViewModel.AddNewProjectToList(newProjectInformation);
            // If selection fails, the new project stays in the list but nothing opens.
            if (_scanProjectListViewModel.SelectProject(newProjectInformation))
            {
                await Navigation.PushAsync(new ProjectScanListPage(new ScanListViewModel(newProjectInformation, false),
                    OnProjectDeletedFromList));
            }
        }

        /// <summary>
        /// Event handler handles Menu button clicked to hamburger icon
        /// </summary>
        protected override void HandleMenuClicked(object sender, EventArgs e)
        {
            // Dismiss the container if the Delete project is opened before navigating
            _scanProjectListViewModel.DismissDeleteFrameContainer();
            // The delete container is closed before the base class handles the menu.
            base.HandleMenuClicked(sender, e);
        }

        /// <summary>
        /// The finalizer runs on garbage collection, not on navigation, so these handlers stay
        /// attached for as long as the page lives.
        /// </summary>
        ~AllProjectsPage() // destructor
        {
            if (_deleteProjectConfirmationPopup != null)
            {
                _deleteProjectConfirmationPopup.OnCancelPopup -= OnCancelDeleteActionPopupAsync;
                _deleteProjectConfirmationPopup.OnConfirmAction -= OnConfirmDeleteActionPopupAsync;
            }

            if (_allProjectPageTapGestureRecognizer != null)
            {
                _allProjectPageTapGestureRecognizer.Tapped -= AllProjectPageTapped;
            }
                
            // Reads the cast property, which depends on _viewModel still holding a
            // ScanProjectListViewModel.
            if (_scanProjectListViewModel != null)
            {
                _scanProjectListViewModel.OnReceiveError -= OnReceiveError;
                _scanProjectListViewModel.OnActiveProjectReceived -= OpenActiveProject;
            }
        }
    }
}
