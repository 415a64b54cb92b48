/*
 * Popup base type that adds nothing to PopupPage.
 */
using Rg.Plugins.Popup.Pages;

namespace privaro.Views
{
    public class BasePopupPage : PopupPage
    {
        public BasePopupPage()
        {
        }
    }
}
