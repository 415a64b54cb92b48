/*
 * Shows a full-screen start page whose button leads to the tutorial. Tapping the button first
 * re-requests local network permission on iOS. It then pushes the tutorial page and drops the
 * start page from the navigation stack.
 */
using System;
using System.Linq;
using Xamarin.Forms;

using privaro.ViewModels;
using privaro.Constants;
using privaro.Utility;
using privaro.Resource;

namespace privaro.Views
{
    public partial class SonicStartPage : BaseContentPage
    {
        private SonicStartViewModel _startViewModel;

        public SonicStartPage()
        {
            _startViewModel = new SonicStartViewModel();

            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            _listenToInternalScannerError = false;
        }

        protected override void OnAppearing() {
            base.OnAppearing();
        }

        protected override void OnDisappearing() {
            base.OnDisappearing();
        }

        async void SonicStartButtonClicked(object sender, EventArgs e)
        {
            // Work runs only when this call returns true, so repeated taps cannot push several
            // tutorial pages. The matching unlock comes at the end.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // Workaround for iOS as re-requesting local network permission on start case platform doesn't provide permission to create UDP connection.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    await _startViewModel.RequestLocalNetworkPermission();
                }

                await Navigation.PushAsync(new StartTutorialPage());

                // The push must happen before removal. Removing the root start page afterwards
                // makes the tutorial the root, so back navigation cannot return here.
                var startPage = Navigation.NavigationStack.FirstOrDefault() as SonicStartPage;
                if (startPage != null)
                {
                    Navigation.RemovePage(startPage);
                }

                AppUtils.UnlockView(sender);
            }
        }
    }
}
