/*
 * Popup page that shows a loading message, set when it is built and replaceable later through
 * UpdateLoadingMessage.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Pages;

using privaro.Constants;

namespace privaro.CustomViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProgressDialogView : PopupPage
    {
        public ProgressDialogView(string message)
        {
            InitializeComponent();

            // Runs after InitializeComponent, because MessageLabel is only created from the XAML
            // there.
            UpdateLoadingMessage(message);
        }

        public void UpdateLoadingMessage(string message)
        {
            MessageLabel.Text = message;
        }
    }
}
