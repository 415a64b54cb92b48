/*
 * Collects a name for a new project and hands the list of available projects, the completion
 * handler and its own error handler to the view model. Errors from the view model are shown as
 * alerts. Focus and text changes on the name entry enable or dim the create button and recolor the
 * entry's frame border. The button handlers act only when AppUtils.GetViewStatusAndLockOnce
 * returns true for the sender, and they unlock the sender afterwards.
 */
using Plugin.Connectivity;
using privaro.Models;
using privaro.Resource;
using privaro.Utility;
using privaro.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateNewProjectPage : BaseContentPage
    {
        private CreateNewProjectViewModel _createNewProjectViewModel => (CreateNewProjectViewModel)_viewModel;
        private double _enableOpacity = 1.0;
        private double _disableOpacity = 0.6;
        public CreateNewProjectPage(List<string> availableProjects, EventHandler<ProjectInformation> onProjectCompleteHandler)
        {
            // The error handler is passed in here, so creation failures reported by the view model
            // come back to this page as alerts.
            _viewModel = new CreateNewProjectViewModel(OnProjectCreateErrorHandler, onProjectCompleteHandler, availableProjects);
            InitializeComponent();
            BindingContext = _viewModel;
            // The create button starts disabled at 0.6 opacity. Only the entry's TextChanged
            // handler can enable it.
            UpdateCreateProjectButton(false);
            _restrictBackNavigation = true;
        }

        private async void OnProjectCreateErrorHandler(object sender, string message)
        {
            await DisplayAlert(AppResources.Error, message, AppResources.Dismiss);
        }

        private void OnProjectNameEntryFocusChanged(object sender, FocusEventArgs e)
        {
            // On losing focus, the border stays white only if a name is entered. While the entry
            // is focused, the border is always white.
            if(!e.IsFocused)
            {
                //unfocused
                UpdateFrameBorder(_createNewProjectViewModel.IsPojectNameEntered);
            }
            else
            {
                //entry is in focus
                UpdateFrameBorder(e.IsFocused);
            }
        }

        private void OnProjectNameEntryTextChanged(object sender, TextChangedEventArgs e)
        {
            UpdateCreateProjectButton(_createNewProjectViewModel.IsPojectNameEntered);
            UpdateFrameBorder(_createNewProjectViewModel.IsPojectNameEntered || ProjectNameEntry.IsFocused);
        }

        async void OnDiscardClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                // The unlock waits for the modal pop to finish, so taps during the animation are
                // not acted on.
                await Navigation.PopModalAsync();
                AppUtils.UnlockView(sender);
            }
        }

        void OnCreateProjectClicked(object sender, EventArgs e)
        {
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _createNewProjectViewModel.CreateProject();
                AppUtils.UnlockView(sender);
            }
        }

        private void UpdateCreateProjectButton(bool isEnabled)
        {
            CreateProjectButton.IsEnabled = isEnabled;
            CreateProjectButton.Opacity = isEnabled ? _enableOpacity : _disableOpacity;
        }

        private void UpdateFrameBorder(bool isEnabled)
        {
            // The color comes from the application resources. Looking up a missing key here would
            // throw.
            EntryContainerFrame.BorderColor = isEnabled ? (Color)Application.Current.Resources["WhiteColor"] : (Color)Application.Current.Resources["GradientLayoutPrimaryColor"];
        }
    }
}
