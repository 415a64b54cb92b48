/*
 * Drives a feedback form page whose binding context is a FeedbackViewModel. The send button
 * submits feedback through the view model, shows a thank-you popup for three seconds, and then
 * pops this page. While the page is on screen it listens for "HTMLLinkClicked" messages and, after
 * a one-second delay, either opens the privacy link in a browser or pushes a terms page. The
 * subscription is added in OnAppearing and removed in OnDisappearing, so clicks are handled only
 * while the page is visible.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using privaro.Constants;
using privaro.CustomViews;
using privaro.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace privaro.Views
{
    public partial class FeedbackPage : BaseContentPage
    {
        FeedbackViewModel _feedbackViewModel;
        /// <summary>
        /// True while a delayed link open is pending, so repeated clicks during the delay start
        /// only one open; it is cleared on the main thread after the open runs.
        /// </summary>
        bool _isLinkRequested;
        /// <summary>
        /// The most recently clicked link text, read only when the delayed open runs, so a second
        /// click during the delay changes the target without starting another open.
        /// </summary>
        string _requestedLink;
        public FeedbackPage()
        {
            _feedbackViewModel= new FeedbackViewModel();
            InitializeComponent();
            BindingContext = _feedbackViewModel;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            MessagingCenter.Subscribe<string>(this, "HTMLLinkClicked", (linkText) =>
            {
                // The handler is marshaled to the main thread before it touches the pending-link
                // state.
                Device.BeginInvokeOnMainThread(() => { HandleLinkClicked(linkText); });
            });
        }
        protected override void OnDisappearing()
        {
            // unsubscribing to prigvacy and term and conditions link ckicked
            base.OnDisappearing();
            MessagingCenter.Unsubscribe<string>(this, "HTMLLinkClicked");
        }
        /// <summary>
        /// On Send button Clicked Send feedback from feedback viewmodel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void OnSendButtonClick(object sender, EventArgs e)
        {
            // The sender stays locked through the send, the popup and the page pop, so a second
            // tap in that time does nothing.
            if (privaro.Utility.AppUtils.GetViewStatusAndLockOnce(sender))
            {
                await _feedbackViewModel.SendFeedBack();
                await ShowAcknowledgementMessage();
                privaro.Utility.AppUtils.UnlockView(sender);
            }
        }
        
        async Task ShowAcknowledgementMessage()
        {
            _restrictBackNavigation = true;
            ScannerRefreshPopupViewModel scannerRefreshPopupViewModel =
                new ScannerRefreshPopupViewModel(Resource.AppResources.ThankYouText, Resource.AppResources.ReceivedFeedbackAckMessage);
            await PopupNavigation.Instance.PushAsync(new ScannerRefreshPopupPage(scannerRefreshPopupViewModel));
            // The popup stays up for three seconds and is closed through the base page's helper
            // before this page itself is popped.
            await Task.Delay(3000);
            await PopUpNavigationPageAsync();
            await Navigation.PopAsync();
        }
        /// <summary>
        /// On editor focus changed show/set properties for feedback editor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hasFocus"></param>
        void OnEditorFocusChanged(object sender, bool hasFocus)
        {
            // The defaults are the focused look: label shown, light border and no placeholder.
            // Only losing focus with null or empty text restores the placeholder, turns the border
            // gray and hides the label; for null, the Length comparison is false, so it counts as
            // empty.
            var isVisible = true;
            var borderColor = (Color)Application.Current.Resources["PrimaryThemeLightColor"];
            feedbackEditor.Placeholder = string.Empty;
            if (!hasFocus)
            {
                if (!(feedbackEditor.Text?.Length > 0))
                {
                    feedbackEditor.Placeholder = Resource.AppResources.FeedbackPlaceholderMessage;
                    borderColor = (Color)Application.Current.Resources["BoxViewGray"]; ;
                    isVisible = false;
                }
            }
            InlineLabel.IsVisible = isVisible;
            TextFrame.BorderColor = borderColor;
        }
        /// <summary>
        /// On Link Clicked Launch the webview in event
        /// </summary>
        /// <param name="linkText"></param>
        void HandleLinkClicked(string linkText)
        {
            _requestedLink = linkText;
            OpenLink();
        }
        void OpenLink()
        {
            // Added Flag for handling multiple call for link Clicked
            if (!_isLinkRequested)
            {
                _isLinkRequested = true;
                Task.Run(async () => {
                    // Added delay for avoiding crash on from iphone pop event due to tge opening of safari web view
                    await Task.Delay(1000);
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // Link text other than "privacy" or "termsOfService" opens nothing but
                        // still clears the flag below.
                        if ("privacy".Equals(_requestedLink))
                        {
                            OpenUrlInBrowser(this, new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, "https://www.vendor.example/Corporate/Privacy.aspx#VI"));
                        }
                        else if ("termsOfService".Equals(_requestedLink))
                        {
                            Navigation.PushAsync(new CustomWebPage(Resource.AppResources.TermsAndConditions, Constants.Constant.DocumentType.EULA));
                        }
                        _isLinkRequested = false;
                    });
                });
            }
        }
    }
}
