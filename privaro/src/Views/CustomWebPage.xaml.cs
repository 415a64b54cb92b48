using System;
using Xamarin.Forms;
using privaro.ViewModels;
using static privaro.Constants.Constant;

namespace privaro.Views
{
    /// <summary>
    /// Web Page cs file
    /// </summary>
    public partial class CustomWebPage : BaseContentPage
    {
        /// <summary>
        /// The CustomWebPageViewModel for binding data
        /// </summary>
        CustomWebPageViewModel _customWebPageViewModel = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomWebPage"/> class.
        /// </summary>
        /// <param name="title">Page title text</param>
        /// <param name="documentType">Type of the document to show</param>
        public CustomWebPage(string title, DocumentType documentType)
        {
            this.InitializeComponent();

            // The view model supplies PageTitle and HtmlStringContent, which the header and
            // WebView bind to.
            _customWebPageViewModel = new CustomWebPageViewModel(title, documentType);
            BindingContext = _customWebPageViewModel;
        }

        /// <summary>
        /// Called when the View is appearing.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribed only while the page is visible, so link taps in the web content reach the
            // shared handler only then; paired with the unsubscribe in OnDisappearing.
            WebView.Navigating += OpenUrlInBrowser;
        }

        /// <summary>
        /// Called when the view is disappearing.
        /// </summary>
        protected override void OnDisappearing()
        {
            // Unsubscribe before the base call so a hidden page never handles navigation, and
            // repeated appear/disappear cycles never stack duplicate handlers.
            WebView.Navigating -= OpenUrlInBrowser;
            base.OnDisappearing();
        }

        /// <summary>
        /// Back button of the custom header; the system navigation bar is hidden, so this pop is
        /// the page's own way out.
        /// </summary>
        private async void PopAboutPage(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
