/*
 * Shows an about screen bound to a freshly created view model, with one handler that pops this
 * page off the navigation stack and another that pushes a web page for the terms.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using privaro.Constants;
using privaro.ViewModels;
using privaro.Resource;

namespace privaro.Views
{
    public partial class AboutPage : BaseContentPage
    {
        AboutViewModel _aboutViewModel;

        public AboutPage()
        {
            _aboutViewModel = new AboutViewModel();

            InitializeComponent();
            // Assigned after InitializeComponent, so the bindings declared in the XAML resolve
            // against this view model.
            BindingContext = _aboutViewModel;
        }

        async void PopAboutPage(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        void OnTermsAndConditionsTapped(object sender, EventArgs args)
        {
            // The title comes from localized resources, and the EULA document type is passed
            // along.
            Navigation.PushAsync(new CustomWebPage(AppResources.TermsAndConditions, Constant.DocumentType.EULA));
        }
    }
}
