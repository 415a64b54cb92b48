/*
 * Shows scanner details bound to a settings view model, closes itself by popping navigation, and
 * opens a settings page that is created once and then reused, with each tapped sender locked while
 * that push runs.
 */
using privaro.Utility;
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScannerDisconnectPage : ScannerBaseSettingsPage
    {
        /// <summary>
        /// Kept between taps so the same settings page is pushed again.
        /// </summary>
        SettingsPage _settingsPage;
        public ScannerDisconnectPage()
        {
            InitializeComponent();
            _viewModel = new ViewModels.SettingsViewModel(false);
            BindingContext = _viewModel;
            SetupDetailView(ScannerDetailView, false);
        }

        async void OnCloseButtonClicked(object sender, EventArgs e)
        {
            _settingsPage = null;
            await Navigation.PopAsync();
        }
        async void OnSettingsButtonTappedAsync(object sender, EventArgs e)
        {
            // Continues only when the lock is obtained, so a quick second tap cannot push a second
            // page.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                if (_settingsPage == null)
                {
                    _settingsPage = new SettingsPage();
                }
                await Navigation.PushAsync(_settingsPage);
                // Releases the lock only after the push completes.
                AppUtils.UnlockView(sender);
            }
        }
    }
}
