/*
 * Declares the callback that receives the main menu entry a user selected.
 */
using privaro.Constants;

namespace privaro.Interfaces
{
    public interface IMenuHandler
    {
        void OnMenuItemSelected(Constant.MainMenuType selectedMenuType);
    }
}
