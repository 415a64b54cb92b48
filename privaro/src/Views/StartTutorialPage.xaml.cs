/*
 * Shows the tutorial page bound to its view model. When the app returns to the foreground after
 * the view model reports Wi-Fi settings were opened, it pushes the scanner connection page in
 * new-scanner mode, unsubscribes from the foreground event and removes the tutorial page from the
 * stack.
 */
namespace privaro.Views {
    using System;
    using System.Linq;
    using privaro.ViewModels;
    using Xamarin.Forms;
    using static privaro.Constants.Constant;

    public partial class StartTutorialPage : ContentPage {
        private StartTutorialViewModel _viewModel;

        public StartTutorialPage() {
            InitializeComponent();
            _viewModel = new StartTutorialViewModel();
            this.BindingContext = _viewModel;
            // Until a successful push unsubscribes this handler, every return to the foreground
            // rechecks the Wi-Fi flag.
            App.IsInForeground += OnAppComesToForeground;
        }

        void OnAppComesToForeground(object sender, EventArgs e) {
            CheckAndMoveToConnectionPage();
        }

        void CheckAndMoveToConnectionPage() {
            Device.BeginInvokeOnMainThread(async () => {
                if (_viewModel.IsWiFiSettingsOpened) {
                    await Navigation.PushAsync(new ScannerConnectPage(ConnectionViewMode.NewScannerMode));
                    App.IsInForeground -= OnAppComesToForeground;
                    // Only the stack's root is removed, and only if it is a tutorial page.
                    var startTutorialPage = Navigation.NavigationStack.FirstOrDefault() as StartTutorialPage;
                    if (startTutorialPage != null)
                    {
                        Navigation.RemovePage(startTutorialPage);
                    }
                }
            });
        }
    }
}
