using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using privaro.Constants;
using privaro.Utility;
using privaro.Interfaces;

namespace privaro.Views
{
    /// <summary> The page that lists the main menu items. </summary>
    public partial class MenuListPage : BaseContentPage
    {
        /// <summary> The menu handler. </summary>
        private WeakReference<IMenuHandler> _menuHandler;

        #region Constructor

        /// <summary> Initializes a new instance of the <see cref="MenuListPage" /> class. </summary>
        ///
        /// <param name="menuHandler">        Custom action used to handle menu click. </param>
        /// <param name="disabledMenuItems"> Menu that cannot be clicked. </param>
        public MenuListPage(IMenuHandler menuHandler, List<int> disabledMenuItems)
        {
            // Named controls only exist after InitializeComponent, so SetupMenuItems and
            // DisableCorrespondingMenu must run after it.
            InitializeComponent();
            SetupMenuItems();
            // Ids must be assigned before disabling, because buttons are matched against the list
            // by MenuId; a null list throws here.
            DisableCorrespondingMenu(disabledMenuItems);
            // Held weakly so this page does not keep the handler alive; if it has been collected,
            // taps do nothing.
            _menuHandler = new WeakReference<IMenuHandler>(menuHandler);

            if (_viewModel != null)
            {
                _viewModel.IsScannerStateChangeNotified = false;
            }
        }

        #endregion

        /// <summary> Sets up menu items. </summary>
        private void SetupMenuItems()
        {
            AllProjectMenu.MenuId = (int)Constant.MainMenuType.AllProject;
            SettingsMenu.MenuId = (int)Constant.MainMenuType.Settings;
            FeedbackMenu.MenuId = (int)Constant.MainMenuType.Feedback;
            AboutMenu.MenuId = (int)Constant.MainMenuType.About;
        }

        /// <summary> Disable corresponding menu. </summary>
        ///
        /// <param name="disabledMenuItems"> List of menu items to be disabled. </param>
        private void DisableCorrespondingMenu(List<int> disabledMenuItems)
        {
            if (disabledMenuItems.Count == 0)
            {
                return;
            }

            // Only MenuButton children are considered; ids in the list that match no button are
            // ignored, and duplicates have no extra effect.
            MenuItemsLayout.Children.Where(menuItemToBeDisabled => menuItemToBeDisabled is CustomViews.MenuButton
                && disabledMenuItems.Contains(((CustomViews.MenuButton)menuItemToBeDisabled).MenuId))
                .ForEach(menuButton => menuButton.IsEnabled = false);
        }

        #region Button Events

        /// <summary> Event handler. Called by CloseButton for click events. </summary>
        private async void OnCloseButtonClick(object sender, EventArgs e)
        {
            // The lock stops repeated taps from popping the modal more than once; it is released
            // only after the pop completes.
            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                await Navigation.PopModalAsync();
                AppUtils.UnlockView(sender);
            }
        }

        /// <summary> Event handler. Called by MenuItem for click events. </summary>
        private void OnMenuItemClicked(object sender, EventArgs e)
        {
            var selectedMenuButton = sender as CustomViews.MenuButton;
            if (selectedMenuButton == null)
            {
                return;
            }

            if (AppUtils.GetViewStatusAndLockOnce(sender))
            {
                _menuHandler.TryGetTarget(out IMenuHandler menuListener);

                if (menuListener != null)
                {
                    // The int MenuId is cast back to MainMenuType, so it must hold one of the
                    // values set in SetupMenuItems.
                    menuListener.OnMenuItemSelected((Constant.MainMenuType)selectedMenuButton.MenuId);
                }

                // Unlocked even when no handler is found, so the button does not stay locked.
                AppUtils.UnlockView(sender);
            }
        }

        #endregion
    }
}
