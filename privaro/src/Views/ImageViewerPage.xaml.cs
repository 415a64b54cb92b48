/*
 * Shows an image in a modal page whose view model is built from the given source, and closes the
 * modal from either the close button or the back button.
 */
using System;
using privaro.Utility;
using privaro.ViewModels;
using Xamarin.Forms;

namespace privaro.Views
{
    public partial class ImageViewerPage : BaseContentPage
    {
        public ImageViewerPage(ImageSource imageSource)
        {
            InitializeComponent();
            BindingContext = new ImageViewerViewModel(imageSource);
        }

        private async void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // The pop runs only when this call returns true for the sender, and the unlock waits
            // until the pop finishes.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                await Navigation.PopModalAsync();
                AppUtils.UnlockView(sender);
            }
        }

        protected override bool OnBackButtonPressed()
        {
            if (!base.OnBackButtonPressed())
            {
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await Navigation.PopModalAsync();
                });
            }
            // Returning true marks the back press as handled, so only the modal pop above closes
            // the page.
            return true;
        }
    }
}
