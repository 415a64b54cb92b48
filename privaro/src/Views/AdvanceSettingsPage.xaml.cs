/*
 * Hosts the Wi-Fi frequency and channel dropdowns, passing each pick to AdvanceSettingsViewModel
 * and applying the change when Update is pressed. The view model drives the dropdowns back through
 * four callbacks given in the constructor. After Update is accepted, a progress popup stays up
 * while the page waits for messages. A failed ChangeWifiChannel status from WifiInfoRepo closes
 * the popup with an error alert. A ReconnectionSucceededMessage, if a change is in progress, swaps
 * the popup for a success message and reloads the current details.
 */
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using privaro.CustomViews;
using privaro.EventArguments;
using privaro.Models;
using privaro.Repository;
using privaro.Resource;
using privaro.ViewModels;

namespace privaro.Views
{
    public partial class AdvanceSettingsPage : BaseContentPage
    {
        AdvanceSettingsViewModel _advanceSettingsViewModel;

        /// <summary>
        /// True from an accepted Update until the change either fails or is confirmed by
        /// reconnection, so OnReconnectionFinished reacts only to reconnections this page started.
        /// </summary>
        private bool _isSettingChangeInProgress;

        protected bool IsSettingChangeInProgress
        {
            get => _isSettingChangeInProgress;
            // Setting through the property also keeps _restrictBackNavigation equal to the flag.
            set
            {
                _isSettingChangeInProgress = value;
                _restrictBackNavigation = value;
            }
        }

        public AdvanceSettingsPage()
        {
            // The view model is built before InitializeComponent, so any callback it fires that
            // early would find the XAML-created dropdown fields still null.
            _advanceSettingsViewModel = new AdvanceSettingsViewModel(InitialConfigurationLoaded,
                ReloadChannels, ChangeChannelOptionState, ChangeFrequencyOptionState);

            InitializeComponent();

            BindingContext = _advanceSettingsViewModel;

            InitializeUI();
        }

        private void InitializeUI()
        {
            FreqDropdownOptionView.ConfigureView(MainContainerLayout);
            ChannelDropdownOptionView.ConfigureView(MainContainerLayout);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Both subscriptions are removed in OnDisappearing, so messages are only handled while
            // the page is shown. Handlers move to the main thread because they change popups and
            // views.
            MessagingCenter.Subscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel", (repo, changeConfigStatus) =>
            {
                Device.BeginInvokeOnMainThread(async () => await HandleChangeSettingUpdateErrorAsync(changeConfigStatus));
            });

            MessagingCenter.Subscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage", (reConnectionUIHandler) =>
            {
                Device.BeginInvokeOnMainThread(() => OnReconnectionFinished());
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            MessagingCenter.Unsubscribe<WifiInfoRepo, ScannerEventStatus>(this, "ChangeWifiChannel");

            MessagingCenter.Unsubscribe<ReConnectionUIHandler>(this, "ReconnectionSucceededMessage");
        }

        /// <summary>
        /// Fills both dropdowns and shows the preselected values the view model reports once it has
        /// loaded the current configuration.
        /// </summary>
        void InitialConfigurationLoaded(DropdownItem preSelectedFreq, DropdownItem preSelectedChannel)
        {
            FreqDropdownOptionView.DropdownItemsSource = _advanceSettingsViewModel.GetFrequencyNameList();
            FreqDropdownOptionView.SelectOption = preSelectedFreq;

            ChannelDropdownOptionView.DropdownItemsSource = _advanceSettingsViewModel.GetChannelNameList();
            ChannelDropdownOptionView.SelectOption = preSelectedChannel;
        }

        void ReloadChannels()
        {
            // The null checks cover calls made before the XAML views exist.
            if (ChannelDropdownOptionView != null)
                ChannelDropdownOptionView.DropdownItemsSource = _advanceSettingsViewModel.GetChannelNameList();
        }

        void ChangeChannelOptionState(bool shouldEnable)
        {
            if (ChannelDropdownOptionView != null)
                ChannelDropdownOptionView.UpdateViewStatus(shouldEnable);
        }

        void ChangeFrequencyOptionState(bool shouldEnable)
        {
            if (FreqDropdownOptionView != null)
                FreqDropdownOptionView.IsEnabled = shouldEnable;
        }

        void OnDropdownOptionClicked(object sender, System.EventArgs e)
        {
            // Opening one dropdown collapses the other, so at most one list is expanded at a time.
            if (FreqDropdownOptionView == sender)
            {
                ChannelDropdownOptionView.CollapseDropdownList();
            }
            else
            {
                FreqDropdownOptionView.CollapseDropdownList();
            }
        }

        void OnDropdownSelected(object sender, System.EventArgs e)
        {
            if (sender is DropdownView DO)
            {
                // A new frequency changes which channels are valid, so the channel list is
                // reloaded. The channel setter below runs for either dropdown and reads the
                // channel dropdown's current selection.
                if (FreqDropdownOptionView == sender)
                {
                    _advanceSettingsViewModel.SetSelectedFrequency(DO.SelectOption.Title);

                    ChannelDropdownOptionView.DropdownItemsSource = _advanceSettingsViewModel.GetChannelNameList();
                }

                _advanceSettingsViewModel.SetSelectedChannel(ChannelDropdownOptionView.SelectOption.Title);
            }
        }

        async void OnUpdateButtonClickAsync(object sender, System.EventArgs e)
        {
            // False means the view model declined the change, and no popup is shown.
            var canChange = _advanceSettingsViewModel.UpdateChangedConfigurations();

            if (canChange)
            {
                ScannerRefreshPopupViewModel scannerRefreshPopupViewModel = new ScannerRefreshPopupViewModel(AppResources.UpdatingWiFiTitle,AppResources.UpdatingWiFiSubTitle,AppResources.UpdatingWiFiDescription);
                await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(scannerRefreshPopupViewModel));
                // This marks the change as pending for OnReconnectionFinished.
                this._isSettingChangeInProgress = true;
            }
        }

        private async Task HandleChangeSettingUpdateErrorAsync(ScannerEventStatus eventStatus)
        {
            // Only failure is handled here. Success is signalled later by the reconnection
            // message.
            if (!eventStatus.status)
            {
                await PopupNavigation.Instance.PopAsync();
                await DisplayAlert(AppResources.Error, AppResources.ErrorWhileUpdatingChannel, AppResources.Dismiss);
                IsSettingChangeInProgress = false;
            }
        }

        private async Task ShowMessageAndRetrieveDetailsAsync()
        {
            // The success popup is bracketed by PopUpNavigationPageAsync calls: one before it, and
            // one after the 4000 ms display.
            await PopUpNavigationPageAsync();

            // Clearing the changed flag before re-reading means the reloaded details count as the
            // new baseline.
            _advanceSettingsViewModel.IsConfigurationChanged = false;
            _advanceSettingsViewModel.RetrieveCurrentWifiChannelDetails();

            ScannerRefreshPopupViewModel scannerRefreshPopupViewModel = new ScannerRefreshPopupViewModel(AppResources.UpdateSuccessfulTitle);

            await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(scannerRefreshPopupViewModel));
            await Task.Delay(4000);
            await PopUpNavigationPageAsync();
        }

        public void OnReconnectionFinished()
        {
            // The flag is cleared before the async work is queued, so a second reconnection
            // message does not show the success popup twice.
            if (IsSettingChangeInProgress)
            {
                this.IsSettingChangeInProgress = false;
                Device.BeginInvokeOnMainThread(async () => await ShowMessageAndRetrieveDetailsAsync());
            }
        }
    }
}
