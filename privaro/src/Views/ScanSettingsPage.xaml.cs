using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.ViewModels;
using privaro.Models;
using privaro.Utility;
using privaro.CustomViews;
using privaro.Resource;
using LorbeVio;
using System.Threading.Tasks;

namespace privaro.Views
{
    ///<summary>
    ///Scan Startin point view(ScanSettingsPage),where we could able to change Scan settings
    ///like scanTime, PreScanMode, space detail of scan and Image settings
    ///</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanSettingsPage : BaseContentPage
    {
        //page layout constants
        const double _saveBtnBottomSpace = 40.0, _saveBtnExtraPaddingSpace = 30.0, _mainContentExtraScrollSpace = 100;
        const int _numberOfCollapsibleItems = 4, _collapsibleViewExtraPadding = 20;
        const string _imageEnabledHeightKey = "ImageEnabledHeight",
                    _imageDropdownContainerVSpacingKey = "ImageDropdownContainerVSpacing",
                    _imageSettingsBorderSpace = "ImageSettingsBorderSpace";

        /// <summary>
        /// This is a typed view of the base _viewModel and is only valid once the constructor has
        /// assigned a ScanSettingsViewModel.
        /// </summary>
        ScanSettingsViewModel _scanSettingViewModel => (ScanSettingsViewModel)_viewModel;

        /// <summary>
        /// Event handler attached from mother page which has presented ScanSettingsPage
        /// </summary>
        public event EventHandler<bool> _settingsCompletedHandler;

        /// <summary>
        /// Created ScanSettingsPage with scan number and event handler
        /// </summary>
        /// <param name="scanNumber"> Scan Number.</param>
        /// <param name="onCompleteHandler"> Event handler to be attached from mother page.</param>
        public ScanSettingsPage(int scanNumber, EventHandler<bool> onCompleteHandler)
        {
            InitializeComponent();

            //initialize view model and set as binding context
            _viewModel = new ScanSettingsViewModel(scanNumber);
            BindingContext = _scanSettingViewModel;

            InitializeUI();

            //assign Event handler
            _settingsCompletedHandler = onCompleteHandler;

            //back navigation availibilty before and after data loading includng saving changes
            _restrictBackNavigation = true;

            //event handler when loading data
            _scanSettingViewModel.OnDataLoadComplete += OnSettingsDataLoadComplete;
        }

        /// <summary>
        /// Override method to capture view appearing event, Start Data loading when each time page appears
        /// </summary>
        protected override async void OnAppearing()
        {
            base.OnAppearing();

            //Data loading using View model must happen onlu once during After the Creation of Page
            if (_isInitialSession)
            {
                _isInitialSession = false;

                // The progress view shown here is hidden only in OnSettingsDataLoadComplete, on
                // both the success and failure paths.
                await ProgressDialogViewUtils.ShowProgressView(AppResources.LoadingText);

                //calling view model Load data
                _scanSettingViewModel.LoadData();
            }
        }

        /// <summary>
        /// Initialize or configure custom views
        /// </summary>
        void InitializeUI()
        {
            // The dropdowns are given the main container, and the border frames are lowered so
            // they draw beneath the other children of the layout.
            ScanTimeDropdownView.ConfigureView(MainContainerLayout); //dropdonw view
            MainContainerLayout.LowerChild(ScanModeBorderFrameView); //scan mode boxview
            MainContainerLayout.LowerChild(ImageSettingsBorderFrameView); //image settings boxview
            // These values are later cast to PresetType, so they must stay equal to the matching
            // members of that enum.
            StandardModeButton.ModeValue = 1;
            HighSensitiviyModeButton.ModeValue = 2;
            WhiteBalanceDropdownView.ConfigureView(MainContainerLayout);//white balance dropdpwn
        }
#region Toggle Button events
        void OnSpaceDetailButtonToggled(object sender, EventArgs eventArgs)
        {
            // The lock drops repeated taps while a toggle is in progress. Every path that locks
            // must reach UnlockView, or the button stays dead.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                CollapseAllDropdownViews();
                _scanSettingViewModel.IsSpaceOptionShown = !_scanSettingViewModel.IsSpaceOptionShown;
                SpacingDetailContainer.IsVisible = _scanSettingViewModel.IsSpaceOptionShown;

                // The inner stack grows or shrinks by four inline rows plus padding. For example,
                // with a 200 stack height and 30 per row, expanding gives 200 + 4*30 + 20 = 340,
                // and collapsing from 340 gives 200 again.
                double colapsingInner = _scanSettingViewModel.IsSpaceOptionShown
                                        ? (ScanSettingsStackView.Height + (NumberOfPointsInlineDataView.Height * _numberOfCollapsibleItems) + _collapsibleViewExtraPadding)
                                        : (ScanSettingsStackView.Height - (NumberOfPointsInlineDataView.Height * _numberOfCollapsibleItems) - _collapsibleViewExtraPadding);

                double colapsingOuter = _scanSettingViewModel.IsSpaceOptionShown
                                        ? (ScanModeBorderFrameView.Height + (NumberOfPointsInlineDataView.Height * _numberOfCollapsibleItems) + _collapsibleViewExtraPadding)
                                        : (ScanModeBorderFrameView.Height - (NumberOfPointsInlineDataView.Height * _numberOfCollapsibleItems) - _collapsibleViewExtraPadding);

                // Heights are -1 before the views are measured, so a subtracted result can be zero
                // or negative. In that case the constraints are left untouched, and only the
                // visibility toggle applies.
                if (colapsingInner > 0 && colapsingOuter > 0)
                {
                    RelativeLayout.SetHeightConstraint(ScanSettingsStackView, Constraint.Constant(colapsingInner));
                    RelativeLayout.SetHeightConstraint(ScanModeBorderFrameView, Constraint.Constant(colapsingOuter));
                    UpdateSaveBtnAndMainContentPosition();
                }
                AppUtils.UnlockView(sender);
            }
        }

        void OnImageSettingsSwitchToggled(object sender, ToggledEventArgs e)
        {
            CollapseAllDropdownViews();
            ToggleImageSettingUI(ImageSettingsSwitch.IsToggled);
            _scanSettingViewModel.UpdateScanTimeBasedOnCurrentSettings();
        }

        void OnHDRSwitchToggled(object sender, ToggledEventArgs e)
        {
            _scanSettingViewModel.UpdateScanTimeBasedOnCurrentSettings();
        }
#endregion

        void ToggleImageSettingUI(bool shouldShowImageSettings)
        {
            //collapse
            double viewHeight = (double)Resources[_imageEnabledHeightKey];
            // This is used as the target opacity for FadeTo: 0 hides and 1 shows.
            uint visibility = 0;
            if (shouldShowImageSettings)
            {
                //expand
                viewHeight += (double)Resources[_imageDropdownContainerVSpacingKey] + (double)Resources[_imageSettingsBorderSpace];
                visibility = 1;
            }

            // The height change and fades are posted to the main thread, because this is also
            // reached from the load-complete callback.
            Device.BeginInvokeOnMainThread(async () => {
                RelativeLayout.SetHeightConstraint(ImageSettingsBorderFrameView, Constraint.Constant(viewHeight));
                UpdateSaveBtnAndMainContentPosition();

                if (shouldShowImageSettings)
                {
                    // On expand, the separator fades in first (400 ms) and the image controls
                    // follow (600 ms). Collapsing uses shorter fades (100 and 200 ms).
                    await Task.WhenAll(
                    ImageSeparatorLineView.FadeTo(visibility, 400), //separator line
                    WhiteBalanceLabel.FadeTo(visibility, 600),
                    WhiteBalanceDropdownView.FadeTo(visibility, 600),
                    HDRStackView.FadeTo(visibility, 600)
                    );
                }
                else
                {
                    await Task.WhenAll(
                    HDRStackView.FadeTo(visibility, 100),
                    WhiteBalanceLabel.FadeTo(visibility, 100),
                    WhiteBalanceDropdownView.FadeTo(visibility, 100),
                    ImageSeparatorLineView.FadeTo(visibility, 200) //separator line
                    );
                }
            });
        }

        /// <summary>
        /// A method to update Save button Y constraint for resizing main content scroll view
        /// This need to be changed acccording to its parent view container
        /// </summary>
        void UpdateSaveBtnAndMainContentPosition()
        {
            //temporary work around for the save button to show initail y constraint
            if (!SaveSettingsButton.IsVisible)
            {
                // The button is forced visible before its position is computed, so the Y
                // constraint applies to a shown view.
                SaveSettingsButton.IsVisible = true;
            }

            // This is where the button would sit if pinned near the bottom of the scroll view. For
            // example, 700 - 50 - 40 = 610.
            double yLayoutDone = ContentScrollView.Height - SaveSettingsButton.Height - _saveBtnBottomSpace;
            // This is the point just below the image settings frame. If it is lower than the
            // pinned position, for example 650 + 30 = 680 against 610, the button moves down and
            // the content scrolls instead.
            double yLastLayoutView = ImageSettingsBorderFrameView.Y + ImageSettingsBorderFrameView.Height + _saveBtnExtraPaddingSpace;

            //deciding move down or scroll
            RelativeLayout.SetYConstraint(SaveSettingsButton,
                (Constraint.Constant(yLayoutDone < yLastLayoutView ? yLastLayoutView : yLayoutDone)));
            // The container height is grown past the button so the scroll view can reach it. This
            // uses the HeightRequest of the button, not its measured Height.
            MainContainerLayout.HeightRequest = SaveSettingsButton.Y + SaveSettingsButton.HeightRequest + _mainContentExtraScrollSpace;
        }

        void OnDropdownSelected(object sender, EventArgs e)
        {
            //handling Scan Time Dropdown and White Balance Dropdown selection
            if (sender is DropdownView && ScanTimeDropdownView.SelectOption is ScanTimeInfo)
            {
                _scanSettingViewModel.OnScanTimeUpdated((ScanTimeInfo)ScanTimeDropdownView.SelectOption);
            }
            else if (sender is ImageLabelDropdownView && WhiteBalanceDropdownView.SelectOption is ImageWhiteBalanceInfo)
            {
                _scanSettingViewModel.UpdateSelectedWhiteBalanceInfo((ImageWhiteBalanceInfo)((ImageLabelDropdownView)sender).SelectOption);
            }
        }

        //Collapse all dropdown helper
        void OnDropdownOptionClicked(object sender, EventArgs e)
        {
            //colapse all dropdowns
            if (ScanTimeDropdownView == sender)
            {
                WhiteBalanceDropdownView.CollapseDropdownList();
            }
            else
            {
                ScanTimeDropdownView.CollapseDropdownList();
            }
        }

        void CollapseAllDropdownViews()
        {
            WhiteBalanceDropdownView.CollapseDropdownList();
            ScanTimeDropdownView.CollapseDropdownList();
        }

        /// <summary>
        /// Event triggered when scan mode button is clicked
        /// </summary>
        /// <param name="sender">Scan mode button from which event is coming.</param>
        /// <param name="e">Event arguments.</param>
        void OnScanModeButtonClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                //colapsing dropdown-list on tapping any other buttons
                ScanTimeDropdownView.CollapseDropdownList();
                if (sender is ScanModeButton)
                {
                    // ModeValue comes from InitializeUI and is cast directly, with no range check.
                    _scanSettingViewModel.OnScanModeUpdated((Brimeto.Brasatec.Interfaces.Scanner.PresetType)((ScanModeButton)sender).ModeValue);
                }
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Event triggered when save button is cliked and handling save scanner command in async
        /// </summary>
        /// <param name="sender">Event coming from active button.</param>
        /// <param name="e">Event arguments.</param>
        async void OnSaveButtonClickAsync(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                /**colapsing dropdown-list on tapping save button*/
                ScanTimeDropdownView.CollapseDropdownList();

                // This blocks back while the save is in flight, so the caller cannot get a second
                // completion through OnBackButtonPressed.
                _restrictBackNavigation = true;
                await ProgressDialogViewUtils.ShowProgressView(AppResources.ScanStarting);
                // SaveSettingsChanges runs off the UI thread so the progress view stays
                // responsive. Everything that touches views is marshalled back through
                // BeginInvokeOnMainThread below.
                _ = Task.Run(() =>
                {
                    bool status = _scanSettingViewModel.SaveSettingsChanges();

                    // Hiding the progress view, alerts, the completion callback and unlocking the
                    // sender all happen here on the main thread, after the save result is known.
                    Device.BeginInvokeOnMainThread(
                        async () =>
                        {
                            await ProgressDialogViewUtils.HideProgressView();
                            if (!status)
                            {
                                await DisplayAlert(AppResources.Error, AppResources.SettingSaveDataError, AppResources.Dismiss);
                            }
                            else
                            {
                                // Analytics are tracked only when the save succeeded. The caller
                                // is notified with the status either way.
                                await _scanSettingViewModel.TrackAnalyticsScanSettings();
                            }

                                        //sending event to moter class of closing this page with event argument status
                                        _settingsCompletedHandler?.Invoke(null, status);

                            // Back navigation stays blocked from the start of the save until the
                            // result has been handled and the caller notified.
                            _restrictBackNavigation = false;

                            AppUtils.UnlockView(sender);
                        });

                });
            }
        }

        /// <summary>
        /// Attached from Settings view model, to triger after settings is loaded
        /// </summary>
        /// <param name="sender">Event sending class </param>
        /// <param name="status"> Status of loading setting page</param>
        async void OnSettingsDataLoadComplete(object sender, bool status)
        {
            //enaling back navigation to save / dimiss the state
            _restrictBackNavigation = false;

            //enable UI CHANGES 
            if (status)
            {
                //loading scan time info and current optio
                ScanTimeDropdownView.DropdownItemsSource = _scanSettingViewModel.ScanTimes?.Cast<DropdownItem>().ToList();
                if (_scanSettingViewModel.CurrentScanSetting != null)
                {
                    ScanTimeDropdownView.SelectOption = _scanSettingViewModel.CurrentScanSetting.ScanTime;
                }
                /*whilte blance*/
                //loading white balance info and current option
                WhiteBalanceDropdownView.DropdownItemsSource = _scanSettingViewModel.WhiteBalanceInfoList.Cast<DropdownItem>().ToList();
                if (_scanSettingViewModel.CurrentScanSetting != null)
                {
                    WhiteBalanceDropdownView.SelectOption = _scanSettingViewModel.CurrentScanImageSettings.WhiteBalance;
                }
                // The image settings layout is applied after the items are set, so the frame
                // height and opacity match the loaded state.
                ToggleImageSettingUI(_scanSettingViewModel.IsImageEnabled);

                await ProgressDialogViewUtils.HideProgressView();
            }
            else
            {
                // On failure, the progress view is hidden before the alert is awaited, and the
                // caller is told false after the user dismisses it.
                await ProgressDialogViewUtils.HideProgressView();
                await DisplayAlert(AppResources.Error, AppResources.SettingLoadDataError, AppResources.Dismiss);
                //sending event to moter class of closing this page with event argument status
                _settingsCompletedHandler?.Invoke(null, status);
            }
        }

        /// <summary>
        /// Event triggered when page is closed by user
        /// </summary>
        /// <param name="sender">Event coming from active button.</param>
        /// <param name="e">Event arguments.</param>
        async void OnPageCloseButtonClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                //sending event to moter view of closing this page with event argument status
                _settingsCompletedHandler?.Invoke(null, false);

                AppUtils.UnlockView(sender);
            }
        }
        /// <summary>
        /// Returning true consumes the back press, so the page never pops itself. When back is
        /// allowed, the flag is set first so repeated presses are swallowed, and the caller is told
        /// with false to do the closing.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            if (!_restrictBackNavigation)
            {
                _restrictBackNavigation = true;//closing scan settings view
                _settingsCompletedHandler?.Invoke(null, false);
            }

            return _restrictBackNavigation;
        }

        ~ScanSettingsPage()
        {
            // The finalizer detaches from the view model and drops the caller's handler. The null
            // check covers a constructor that failed before the view model was set.
            if (_scanSettingViewModel != null)
            {
                _scanSettingViewModel.OnDataLoadComplete -= OnSettingsDataLoadComplete;
            }
            _settingsCompletedHandler = null;
        }
    }
}
