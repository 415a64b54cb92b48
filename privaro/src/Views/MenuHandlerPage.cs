/*
 * Base page that opens a modal menu list from an image button, then acts on the choice the list
 * reports back: it closes the modal, then pushes the Settings, Feedback or About page, or for any
 * other choice pops the current page unless it is the home page.
 */
using Xamarin.Forms;
using Xamarin.Essentials;
using privaro.Interfaces;
using System;
using System.Collections.Generic;
using static privaro.Constants.Constant;
using privaro.Constants;

namespace privaro.Views
{
    public class MenuHandlerPage : BaseContentPage, IMenuHandler
    {
        protected bool IsHomePage = false;
        /// <summary>
        /// Passed unchanged to each menu list the button opens.
        /// </summary>
        protected List<int> DisabledMenuItems = new List<int>();


        protected virtual async void HandleMenuClicked(object sender, EventArgs e)
        {
            if (sender is ImageButton menuButton)
            {
                // Disabled while the modal is pushed so repeated taps cannot stack several menus.
                menuButton.IsEnabled = false;
                NavigationPage navPage = new NavigationPage(new MenuListPage(this, DisabledMenuItems));
                await Navigation.PushModalAsync(navPage);
                menuButton.IsEnabled = true;
            }
        }

        public void OnMenuItemSelected(MainMenuType selectedMenuType)
        {
            ContentPage destinationPage = null;
            switch (selectedMenuType)
            {
                case MainMenuType.Settings:
                    destinationPage = new SettingsPage();       
                    break;
                case MainMenuType.Feedback:
                    destinationPage = new FeedbackPage();
                    break;
                case MainMenuType.About:
                    destinationPage = new AboutPage();
                    break;
                default:
                    destinationPage = null;
                    break;
            }
            // Runs on the main thread, closing the menu modal before any push or pop.
            Device.BeginInvokeOnMainThread(async () => 
            {
                await Navigation.PopModalAsync();
                if (destinationPage != null)
                {
                    await Navigation.PushAsync(destinationPage);
                }
                else if(!IsHomePage)
                {
                    // Any unlisted menu type pops a non-home page without animation; the home page
                    // stays.
                    await Navigation.PopAsync(false);
                }
            });

        }
    }
}
