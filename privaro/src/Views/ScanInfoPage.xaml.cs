/*
 * Shows one scan's details and forwards the user's taps to a ScanInfoViewModel, which the
 * constructor builds and the page reaches through a typed cast of the base class's _viewModel.
 * Each tap handler locks the tapped view with AppUtils.GetViewStatusAndLockOnce, does its work and
 * then unlocks it, so taps that arrive while an action is still running are ignored. Deleting a
 * scan needs confirmation in a popup that is created once and reused. Delete errors come back
 * through a callback that shows an alert. View model events stay registered only while the page is
 * on screen.
 */
using privaro.CustomViews;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using Rg.Plugins.Popup.Extensions;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using privaro.ViewModels;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanInfoPage : BaseContentPage
    {
        /// <summary>
        /// Created on the first enabled delete tap and reused after that. The finalizer detaches
        /// its two handlers.
        /// </summary>
        private ConfirmPopupPage _deleteScanConfirmationPopup;
        /// <summary>
        /// The cast relies on the constructor having assigned a ScanInfoViewModel to _viewModel.
        /// </summary>
        private ScanInfoViewModel _scanInfoViewModel { get => (ScanInfoViewModel)_viewModel; }
        public ScanInfoPage(ScanModel scanModel, EventHandler<ScanModel> OnScanFileDeleteHandler)
        {
            InitializeComponent();
            // OnReceiveDeleteError is passed in so the view model can report a failed delete back
            // to this page.
            _viewModel = new ScanInfoViewModel(scanModel, OnScanFileDeleteHandler, OnReceiveDeleteError);
            BindingContext = _viewModel;
        }

        private void ExpandOrCloseSpacingMenu(object sender, EventArgs eventArgs)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // The delete option is reset before the menu expands or closes.
                _scanInfoViewModel.ResetDeleteOption();
                _scanInfoViewModel.ExpandOrCloseSpacingMenu();
                AppUtils.UnlockView(sender);
            }
        }

        private void OnViewMoreMenuTapped(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _scanInfoViewModel.ToggleViewMoreOptions();
                AppUtils.UnlockView(sender);
            }
        }

        private async void OnDeleteOptionTapped(object sender, EventArgs eventArgs)
        {
            // The enabled check runs before the lock, so a disabled option never locks the view
            // and leaves nothing to unlock.
            if (_scanInfoViewModel.IsDeleteOptionEnabled && AppUtils.GetViewStatusAndLockOnce(sender))
            {
                if (_deleteScanConfirmationPopup == null)
                {
                    var viewModel = new ConfirmationPopupViewModel(AppResources.DeleteScanConfirmationTitle, AppResources.DeleteScanConfirmationSubTitle, AppResources.DeleteProjectConfirmationMessage);
                    _deleteScanConfirmationPopup = new ConfirmPopupPage(viewModel, ConfirmPopupPage.PopupType.MediumSize);
                    _deleteScanConfirmationPopup.OnCancelPopup += OnCancelDeleteActionPopupAsync;
                    _deleteScanConfirmationPopup.OnConfirmAction += OnConfirmDeleteActionPopupAsync;
                }
                await Navigation.PushPopupAsync(_deleteScanConfirmationPopup);
                AppUtils.UnlockView(sender);
            }
        }

        private async void OnConfirmDeleteActionPopupAsync(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // Confirm and cancel both call ToggleViewMoreOptions, so the options are toggled
                // whichever way the popup closes.
                _scanInfoViewModel.ToggleViewMoreOptions();
                _scanInfoViewModel.DeleteScanFile();
                await DismissConfirmationPopup();
                AppUtils.UnlockView(sender);
            }
        }

        private async void OnCancelDeleteActionPopupAsync(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _scanInfoViewModel.ToggleViewMoreOptions();
                await DismissConfirmationPopup();
                AppUtils.UnlockView(sender);
            }
        }

        private void OnReceiveDeleteError(object sender, (string title, string description) errorInfo)
        {
            // If the title or the description is null or empty, the error is dropped and no alert
            // is shown.
            if (!string.IsNullOrEmpty(errorInfo.title) && !string.IsNullOrEmpty(errorInfo.description))
            {
                // The alert is posted to the main thread so that DisplayAlert runs on the UI
                // thread whichever thread raised the error.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await DisplayAlert(errorInfo.title, errorInfo.description, AppResources.AlertOKButtonTitle);
                });
            }
        }

        private async void OnViewGalleryImageButtonClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _scanInfoViewModel.ResetDeleteOption();
                await Navigation.PushAsync(new ScanImageGalleryPage(new ScanImageGalleryViewModel(_scanInfoViewModel.ScanPanoramaFileInfo)));
                // Analytics are tracked only after the gallery push has finished.
                await _scanInfoViewModel.TrackAnalyticsOpenGalleryView();
                AppUtils.UnlockView(sender);
            }
        }

        private async void OnStationViewButtonClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _scanInfoViewModel.ResetDeleteOption();
                await ProgressDialogViewUtils.ShowProgressView(AppResources.LoadingText);
                // The task is not awaited, so this handler returns while the view is still locked.
                // The main-thread callback at the end unlocks it once loading has finished.
                Task.Run(async () =>
                {
                    string previewImagePath = null;
                    try
                    {
                        previewImagePath = await _scanInfoViewModel.GetScanPreviewImagePath();
                    }
                    catch (Exception)
                    {
                        // A failed lookup is handled like an empty path, so the alert is shown.
                    }
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        await ProgressDialogViewUtils.HideProgressView();
                        // A null or empty path, including one left null after an exception, leads
                        // to the error alert instead of navigation.
                        if (!string.IsNullOrEmpty(previewImagePath))
                        {
                            await Navigation.PushAsync(new StationViewPage(_scanInfoViewModel.GetScanName(), previewImagePath));
                        }
                        else
                        {
                            await DisplayAlert(AppResources.Error, AppResources.StationViewImageLoadError, AppResources.Dismiss);
                        }
                        AppUtils.UnlockView(sender);
                    });
                });
            }
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Registration here and unregistration in OnDisappearing keep the view model's events
            // attached only while the page is visible.
            _scanInfoViewModel.RegisterEvents();
        }

        protected override void OnDisappearing()
        {
            _scanInfoViewModel.UnregisterEvents();
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            var popups = PopupNavigation.Instance?.PopupStack;
            // Returning true swallows the back press when the first popup on the stack is a
            // ConfirmPopupPage. Otherwise false lets normal back navigation go ahead.
            return popups != null && popups.Count > 0 && (popups[0] as ConfirmPopupPage) != null;
        }

        ~ScanInfoPage()
        {
            // The handlers are detached only if the popup was ever created.
            if (_deleteScanConfirmationPopup != null)
            {
                _deleteScanConfirmationPopup.OnCancelPopup -= OnCancelDeleteActionPopupAsync;
                _deleteScanConfirmationPopup.OnConfirmAction -= OnConfirmDeleteActionPopupAsync;
            }
        }
    }
}
