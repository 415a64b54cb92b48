using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using privaro.CustomViews;
using privaro.Interfaces;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace privaro.Views
{
    public partial class NewScanPage : BaseContentPage
    {
        private ConfirmPopupPage _stopScanConfirmationPopup;
        private WeakReference<IScanReviewHandler> _scanReviewHandler;

        /// <summary>
        /// Valid only because the constructor always assigns a NewScanViewModel to _viewModel.
        /// </summary>
        private NewScanViewModel _newScanViewModel => (NewScanViewModel)_viewModel;

        /*
        Updating the permanent image visibility after scan start requires delay,
        as soon as the trigger is made, it takes time for camera to start, until 
        then it take the live image footage till scan activity from device 
        explicitly go in pause state. 
        To mask this scenerio and remove any flickering in preview image created
        we've this temporary view created which masks the preview image before scan starts
        and after the scan starts, there is slight delay for camera to restart after pause
        during which the live scan activity footage is visible, ask of which the UI is masked
        with temporary view, once the onscan update corresponding event works on UI updates,
        it updates the state of temporary view.
        Initial values based on the internal testing of event working delay at the time of raising event
        while camera startup in background till the actual result to display preview result directly get notified.
        */
        private int _startScanUIUpdateDelay = 1000;

        public NewScanPage(IScanReviewHandler scanReviewHandler, string projectName = null)
        {
            InitializeComponent();
            _viewModel = new NewScanViewModel(projectName);
            // Initial values are set before the view model becomes the binding context, so the
            // first binding pass sees them.
            _newScanViewModel.SetInitialValues();
            BindingContext = _newScanViewModel;

            _newScanViewModel.OnScanCompleteHandler += OnScanProcessComplete;
            _newScanViewModel.OnScanningErrorOccured += OnScanProcessError;

            // A weak reference keeps this page from holding the review handler alive.
            _scanReviewHandler = new WeakReference<IScanReviewHandler>(scanReviewHandler);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _newScanViewModel.RegisterUpdates();
            CheckAndPerformInitialLaunchActions();
        }

        private void CheckAndPerformInitialLaunchActions()
        {
            // Remote scan updates start only on the first appearance, while RegisterUpdates runs
            // on every appearance and is balanced by DeregisterUpdates in OnDisappearing.
            if (_isInitialSession)
            {
                _isInitialSession = false;
                _newScanViewModel.StartRemoteScanUpdates();
            }
        }

        /// <summary>
        /// Helper function to close new scan screen
        /// This also release the sacn review handler register to avoid any memory leak
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // The sender is locked for the whole close so a second tap cannot pop the modal twice;
            // it is unlocked only after the pop finishes.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                //Released the handler registered from here 
                _scanReviewHandler = null;
                await Navigation.PopModalAsync();
                // The analytics event is raised only when the close came from the navigation back
                // button.
                if (sender == NavBackButton)
                {
                    _newScanViewModel.TrackAnalyticsScanEvent("SCAN_USER_MOVED_WHEN_SCAN_INPROGRESS");
                }
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// callback function from scan image settings settings screen navigation event,
        /// action is performed based on the status flag and scan is started or scan options
        /// is updated respectively.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="status"></param>
        private async void OnScanImageSettingsCompleted(object sender, bool status)
        {
            // The settings modal is popped without animation before the delayed progress refresh
            // is queued.
            await Navigation.PopModalAsync(false);
            _ = Task.Run(async () =>
             {
                 // Waits on a pool thread so the page is not blocked; with the default 1000 ms,
                 // the progress refresh lands about one second after the settings modal closes.
                 await Task.Delay(_startScanUIUpdateDelay).ConfigureAwait(false);
                 // The view model is updated from the main thread because it is bound to the UI
                 // and the delay ran off the UI thread.
                 Device.BeginInvokeOnMainThread(() => _newScanViewModel.UpdateScanCompletePercentage());
             });
        }

        /// <summary>
        /// Start scan button click handler, button is disabled while scan is in progress,
        /// another statemachine befor start scancommand is called, initial start scan update
        /// trigger is kept in this control.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        private void OnStartScanButtonClicked(object sender, EventArgs eventArgs)
        {
            // The lock guards against a double tap starting two scans; the progress text is set
            // right after StartScan so the UI shows that a start is under way.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _newScanViewModel.StartScan();
                _newScanViewModel.ScanProgressText = AppResources.ScanStarting;
                LogUtils.Log("OnStartScanButtonClicked Clicked");
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Stop scan button click handler, it creates an instance of the confirmation popup
        /// and shows up with two options for confirmation in the popup
        /// </summary>
        /// <param name="sender">ScanStopButton</param>
        /// <param name="e"></param>
        private async void OnStopScanButtonClickedAsync(object sender, EventArgs e)
        {
            // One popup instance is reused for the page's lifetime; its handlers are subscribed
            // only on creation, so the confirm and cancel handlers are never attached twice.
            if (_stopScanConfirmationPopup == null)
            {
                _stopScanConfirmationPopup = new ConfirmPopupPage(_newScanViewModel.GetStopScanProcessMessageModel(),
                    StopScanProcessMessageType.Default);
                _stopScanConfirmationPopup.OnCancelPopup += OnCancelStopScanActionPopupAsync;
                _stopScanConfirmationPopup.OnConfirmAction += OnConfirmStopScanActionPopupAsync;
            }
            else
            {
                // The reused popup gets a fresh message model each time, so its text matches the
                // current scan state.
                _stopScanConfirmationPopup.UpdatePopupContent(_newScanViewModel.GetStopScanProcessMessageModel(),
                    StopScanProcessMessageType.Default);
            }

            // Make sure not to push new popup instance of instance already showing,
            // this can happen if someone try to press back hardware/software button in scenerios 
            // where those buttons are avaliable OR the event is not handled in alignment
			IReadOnlyList<PopupPage> popupPageStack = PopupNavigation.Instance?.PopupStack;
            // A popup is pushed only when the stack is missing, empty, or has something other than
            // a ConfirmPopupPage at its bottom, so repeated taps never stack a second
            // confirmation.
            if (popupPageStack == null || popupPageStack.Count <= 0 || popupPageStack[0] as ConfirmPopupPage == null)
            {
                await PopupNavigation.Instance.PushAsync(_stopScanConfirmationPopup);
            }
        }

        /// <summary>
        /// Handles the confirmation action by calling stop scan command from the VM
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnConfirmStopScanActionPopupAsync(object sender, EventArgs e)
        {
            // The popup is dismissed before stopping, so it is already gone when completion also
            // calls DismissConfirmationPopup.
            await DismissConfirmationPopup();
            _newScanViewModel.StopScan();
        }

        /// <summary>
        /// Dismisses the Confirmation popup
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected async void OnCancelStopScanActionPopupAsync(object sender, EventArgs e)
        {
            await DismissConfirmationPopup();
        }

        /// <summary>
        /// Scan process complete handler, it gets called when scan process is complete,
        /// when any scanning error occur or when user abort the scan process by pressing
        /// close/back button 
        /// NOTE:
        /// if new action is added in TryToOpenCurrentProject function in public MainPage.cs
        /// similar events needs to be added here else the close button emits failed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnScanProcessComplete(object sender, EventArgs e)
        {
            // Completion can arrive while the stop confirmation is open, so it is closed first to
            // avoid leaving it over the review flow.
            await DismissConfirmationPopup();
            // Navigation stays blocked while the review handler prepares the project and is
            // allowed again afterwards.
            _newScanViewModel.IsNavigationAllowed = false;
            IScanReviewHandler scanReviewHandler = null;
            // The handler is held weakly and cleared on close, so review preparation is skipped
            // when the page was closed or the handler was collected.
            if (_scanReviewHandler?.TryGetTarget(out scanReviewHandler) == true)
            {
                scanReviewHandler.PrepareForScanReview(_newScanViewModel.GetScanProjectName());
            }
            _newScanViewModel.IsNavigationAllowed = true;
        }

        /// <summary>
        /// Scan process error handler, this event gets fired when scanning error is encountered
        /// and message is propagated to UI in the form of alert dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="message"></param>
        private async void OnScanProcessError(object sender, string message)
        {
            await DisplayAlert(AppResources.Error, message, AppResources.Dismiss);
        }

        protected override void OnDisappearing()
        {
            _newScanViewModel.DeregisterUpdates();
            base.OnDisappearing();
        }

        /// <summary>
        /// Handles the Scan Settings Button Touch Event
        /// This would be available only when scanning is in progress.
        /// Clicking this button would result in PushModalAsync of new ScanSettingsPage.
        /// This page conveys basic information of current scan process and stop options.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OnScanTimeOptionClickedAsync(object sender, EventArgs e)
        {
            // The lock keeps rapid taps from pushing several settings pages; it is released after
            // the push completes.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                await Navigation.PushModalAsync(new ScanSettingsPage(_newScanViewModel.NextScanNumber,
                                                OnScanImageSettingsCompleted));
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// As stated in "Xamarin.Forms Navigation User Experience Guide"
        /// Do not display application-specific Back buttons in the navigation bar as part of a page's user interface:
        /// https://developer.xamarin.com/guides/ios/user_interface/mobile_design_ux_guide/overview/#General_Application_Design_Guidelines
        /// We are going to display own back button in the center of the navigation bar that will look like Close button.
        /// </summary>
        /// <returns></returns>
        protected override bool OnBackButtonPressed()
        {
            //overriding default back button behavior to avoid triple event being fired from any of the pop action
            //on page.
            return true;
        }

        /// <summary>
        /// The finalizer only runs once nothing references the page, so unsubscribing here relies
        /// on the view model events not being what keeps the page alive.
        /// </summary>
        ~NewScanPage()
        {
            if (_newScanViewModel != null)
            {
                _newScanViewModel.OnScanCompleteHandler -= OnScanProcessComplete;
                _newScanViewModel.OnScanningErrorOccured -= OnScanProcessError;
            }
        }
    }
}
