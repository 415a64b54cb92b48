/*
 * Popup page whose two button clicks are exposed as events, so the caller decides what cancelling
 * and confirming do.
 */
using System;
using privaro.Constants;
using privaro.CustomViews;
using privaro.Resource;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace privaro.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class FormatConfirmPopupPage : PopupPage
	{
		public FormatConfirmPopupPage()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Subscriptions go straight to the cancel button's Clicked event, so handlers receive the
        /// button, not this page, as sender.
        /// </summary>
        public event EventHandler OnCancelPopup
        {
            add
            {
                CancelButton.Clicked += value;
            }
            remove
            {
                CancelButton.Clicked -= value;
            }
        }

        /// <summary>
        /// Forwards to the format button the same way; the page keeps no handler list of its own.
        /// </summary>
        public event EventHandler OnConfirmFormatAction
        {
            add
            {
                FormatButton.Clicked += value;
            }
            remove
            {
                FormatButton.Clicked -= value;
            }
        }
    }
}
