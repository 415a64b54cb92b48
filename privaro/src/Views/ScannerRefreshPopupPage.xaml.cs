/*
 * Shows a popup whose XAML bindings read from a ScannerRefreshPopupViewModel, given at
 * construction and swappable later so one page instance can show new data.
 */
using privaro.Constants;
using privaro.ViewModels;
using Rg.Plugins.Popup.Pages;

namespace privaro.Views
{    

    public partial class ScannerRefreshPopupPage : PopupPage
    {
        private ScannerRefreshPopupViewModel _scannerRefreshPopupViewModel;

        public ScannerRefreshPopupPage(ScannerRefreshPopupViewModel scannerRefreshPopupViewModel)
        {
                this._scannerRefreshPopupViewModel = scannerRefreshPopupViewModel;
                InitializeComponent();
                this.BindingContext = _scannerRefreshPopupViewModel;
        }
        public void UpdateViewModel(ScannerRefreshPopupViewModel scannerRefreshPopupViewModel)
        {
            this._scannerRefreshPopupViewModel = scannerRefreshPopupViewModel;
            // Resetting BindingContext makes the bindings re-read from the new view model;
            // updating the field alone would leave the old values displayed.
            this.BindingContext = _scannerRefreshPopupViewModel;
        }

    }
}
