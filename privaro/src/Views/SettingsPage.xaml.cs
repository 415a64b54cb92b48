/*
 * Runs the settings screen, which covers the measurement unit, the image overlap option and the
 * selected scanner's details. The constructor builds the view model, loads the XAML, sets the
 * binding context, configures the controls and subscribes to the view model's error and
 * scanner-status events. Unit radio clicks pass each button's numeric value to the view model.
 * Overlap choices are saved on a background thread, and the outcome is handled back on the main
 * thread. The finalizer removes the two event subscriptions.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.Interfaces;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;

namespace privaro.Views
{
    public partial class SettingsPage : ScannerBaseSettingsPage
    {
        public SettingsPage() : base()
        {
            // The view model is created before InitializeComponent and becomes the BindingContext
            // straight after, so the XAML bindings resolve against it.
            _viewModel = new SettingsViewModel(true);
            InitializeComponent();
            BindingContext = _viewModel;
            // InitializeView uses named XAML controls, so it has to run after InitializeComponent.
            InitializeView();
            _settingsViewModel.OnReceiveSettingConfirgurationError += OnReceiveError;
            _settingsViewModel.OnScannerStatusChanged += OnScannerStatusChanged;
        }

        private void InitializeView()
        {
            // Metric carries value 1 and imperial carries 0. RadioOptionClicked passes these
            // values to SelectSettingUnit.
            RadioButtonMetric.Value = 1;
            RadioButtonImperial.Value = 0;

            _settingsViewModel.UpdateSettingUnitOptions(new List<IRadioOption>()
            {
                RadioButtonImperial,
                RadioButtonMetric,
            });

            //Binding Image Overlap Settings to View
            ImageOverlapDropdownView.ConfigureView(MainContainerLayout);
            // Cast throws InvalidCastException if any overlap entry is not a DropdownItem.
            ImageOverlapDropdownView.DropdownItemsSource = _settingsViewModel.ImageOverlapInfoList.Cast<DropdownItem>().ToList();
            ImageOverlapDropdownView.SelectOption = _settingsViewModel.CurrentImageOverlapSettings;

            // Set up the selected scanner details
            SetupDetailView(ScannerDetailView, true);
        }
        /// <summary>
        /// Setting option click event handler.
        /// </summary>
        private void RadioOptionClicked(object sender, EventArgs e)
        {
            // Senders that are not custom radio buttons are ignored.
            var radioOption = sender as CustomViews.RadioButton;
            if (radioOption != null)
            {
                _settingsViewModel.SelectSettingUnit(radioOption.Value);
            }
        }

        private async void PopToSettingsAsync(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        /// <summary>
        /// Dropdown component click event handler.
        /// </summary>
        private void OnDropdownSelected(object sender, EventArgs eventArgs)
        {
            if (sender is CustomViews.DropdownView)
            {
                // The save runs off the UI thread. The alert, the reset and the tracking are
                // marshalled back through BeginInvokeOnMainThread because they touch the UI.
                Task.Run(() =>
                {
                    var status = _settingsViewModel.UpdateSelectedImageOverlapInfo((ImageOverlapInfo)(sender as CustomViews.DropdownView).SelectOption);
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        // A false status means the save failed. The user is alerted, then the
                        // dropdown is set back to CurrentImageOverlapSettings.
                        if (!status)
                        {
                            await DisplayAlert(AppResources.Error, AppResources.ImageSettingSaveDataError, AppResources.Dismiss);
                            //Reset to previsous value:
                            ImageOverlapDropdownView.SelectOption = _settingsViewModel.CurrentImageOverlapSettings;
                        }
                        else
                        {
                            // After a successful save, the title of the current overlap setting is
                            // sent to analytics tracking.
                            await _settingsViewModel.TrackAnalyticsImageOverlapSettings(_settingsViewModel.CurrentImageOverlapSettings.Title);
                        }
                    });
                });
            }
        }

        protected void OnScannerStatusChanged(object sender, bool isScannerIdle)
        {
            // The scanner's idle flag is passed to the dropdown's UpdateViewStatus.
            ImageOverlapDropdownView.UpdateViewStatus(isScannerIdle);
        }

        /// <summary>
        /// Process the selected option text for image overlap infomation.
        /// </summary>
        /// <returns>The processed text.</returns>
        /// <param name="optionTitle">Option title.</param>
        private string ProcessOptionText(string optionTitle)
        {
            return _settingsViewModel.GetProcessedSelectedOptionText(optionTitle);
        }

        /// <summary>
        /// Dropdown item click event handler.
        /// When dropdown is closed, refresh the entire list.
        /// </summary>
        private void OnDropdownOptionClicked(object sender, EventArgs eventArgs)
        {
            // The list is refreshed only when this dropdown raised the event, the dropdown is
            // closed, and the view lock is obtained. The lock is released by UnlockView
            // afterwards.
            if (ImageOverlapDropdownView == sender && !ImageOverlapDropdownView.IsOpened && AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _settingsViewModel.UpdateImageOverLapTitle();

                // The items are reloaded after UpdateImageOverLapTitle so that they show the
                // updated titles.
                ImageOverlapDropdownView.DropdownItemsSource = _settingsViewModel.ImageOverlapInfoList.Cast<DropdownItem>().ToList();
                ImageOverlapDropdownView.SelectOption = _settingsViewModel.CurrentImageOverlapSettings;
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary>
        /// Runs only when the garbage collector finalizes the page, and it detaches both handlers
        /// added in the constructor.
        /// </summary>
        ~SettingsPage()
        {
            if (_settingsViewModel != null)
            {
                _settingsViewModel.OnReceiveSettingConfirgurationError -= OnReceiveError;
                _settingsViewModel.OnScannerStatusChanged -= OnScannerStatusChanged;
            }
        }
    }
}
