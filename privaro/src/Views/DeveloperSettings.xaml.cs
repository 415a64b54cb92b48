/*
 * Code-behind for a settings page that builds its view model with the page's navigation and binds
 * it as the binding context. It forwards a switch's toggled value to the view model's connection
 * settings and shows the view model's email error messages as alerts. The finalizer detaches that
 * alert handler.
 */
using System;
using Xamarin.Forms;
using privaro.ViewModels;
using privaro.Resource;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Views
{
    public partial class DeveloperSettings : ContentPage
    {
        private DeveloperSettingsViewModel _developerSettingsViewModel;

        public DeveloperSettings()
        {
            InitializeComponent();
            _developerSettingsViewModel = new DeveloperSettingsViewModel(Navigation);
            BindingContext = _developerSettingsViewModel;
            _developerSettingsViewModel.OnEmailSendError += OnEmailSendErrorAlertAsync;
        }

        private void HandleScannerToggled(object sender, ToggledEventArgs toggleConnectionType)
        {
            // The switch's new on/off state is passed straight through, so the view model decides
            // what each state means.
            _developerSettingsViewModel.ChangeConnectionSettings(toggleConnectionType.Value);
        }

        /// <summary>
        /// Alert when email client is not setup or sending email failure
        /// </summary>
        private async void OnEmailSendErrorAlertAsync(object sender, string message)
        {
            await DisplayAlert(string.Empty, message, AppResources.AlertOKButtonTitle);
        }

        ~DeveloperSettings()
        {
            // A finalizer can run even when the constructor threw before the view model was
            // assigned, so the field may still be null here.
            if (_developerSettingsViewModel != null)
            {
                _developerSettingsViewModel.OnEmailSendError -= OnEmailSendErrorAlertAsync;
            }
        }
    }
}
