/*
 * Shows the end-user agreement, records acceptance through its view model and then replaces itself
 * with the login page. While visible, it sends web view navigation and "HTMLLinkClicked" messages
 * to OpenUrlInBrowser. These hooks are added in OnAppearing and removed in OnDisappearing, so a
 * hidden page receives neither.
 */
using System;
using System.Linq;
using privaro.Utility;
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EULAPage : BaseContentPage
    {
        /// <summary>
        /// This cast is valid only because the constructor assigns an EULAViewModel.
        /// </summary>
        private EULAViewModel _eulaViewModel => (EULAViewModel)_viewModel;
        public EULAPage()
        {
            InitializeComponent();
            _viewModel = new EULAViewModel();
            BindingContext = _viewModel;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            EULAWebView.Navigating += OpenUrlInBrowser;
            MessagingCenter.Subscribe<string>(this, "HTMLLinkClicked", (linkText) =>
            {
                // The message may arrive off the UI thread, so handling is moved to the main
                // thread.
                Device.BeginInvokeOnMainThread(() =>
                {
                    HandleLinkClicked(linkText);
                });
            });
        }

        protected override void OnDisappearing()
        {
            EULAWebView.Navigating -= OpenUrlInBrowser;
            MessagingCenter.Unsubscribe<string>(this, "HTMLLinkClicked");
            base.OnDisappearing();
        }

        private async void OnAgreeButtonClicked(object sender, EventArgs eventArgs)
        {
            // Ignores repeated taps; the view stays locked until navigation finishes.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _eulaViewModel.MarkEULAStatusAsAccepted();
                await Navigation.PushAsync(new LoginPage());
                // Pushing the login page before removing the root EULA page leaves the login page
                // as root, so back navigation cannot return to the agreement.
                if (Navigation.NavigationStack.FirstOrDefault() is EULAPage eulaPage)
                {
                    Navigation.RemovePage(eulaPage);
                }

                AppUtils.UnlockView(sender);
            }
        }

        private void HandleLinkClicked(string linkText)
        {
            // Any other link text is ignored.
            if ("privacy".Equals(linkText))
            {
                OpenUrlInBrowser(this, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, "https://www.vendor.example/Corporate/Privacy.aspx#VI"));
            }
        }
    }
}
