/*
 * A popup page that is bound to a confirmation view model and carries an integer tag, both set in
 * the constructor and replaceable later through UpdatePopupContent. Its cancel and confirm events
 * pass subscriptions straight to the two buttons' Clicked events.
 */
namespace privaro.Views {
    using Xamarin.Forms;


    /// <summary>
    /// Confirm popup page
    /// </summary>
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class ConfirmPopupPage :
        Rg.Plugins.Popup.Pages.PopupPage {
        public int Tag; 

        /// <summary>
        /// Tags for the popup's size variants.
        /// </summary>
        public static class PopupType
        {
            public const int MediumSize = 1;
        }

        /// <summary>
        /// Constructor for the ConfirmPopupPage.
        /// </summary>
        public ConfirmPopupPage(privaro.ViewModels.ConfirmationPopupViewModel confirmationPopupViewModel, int tag = 0)
        {
            // This must run first, because the event accessors below dereference the buttons it
            // creates.
            InitializeComponent();
            UpdatePopupContent(confirmationPopupViewModel, tag);
        }

        public void UpdatePopupContent(privaro.ViewModels.ConfirmationPopupViewModel confirmationPopupViewModel, int tag = 0)
        {
            BindingContext = confirmationPopupViewModel;
            // Omitting the tag resets it to 0, not to its previous value.
            Tag = tag;
        }

        public event System.EventHandler OnCancelPopup
        {
            // Handlers receive the button, not the page, as sender.
            add { CancelButton.Clicked += value; }
            remove { CancelButton.Clicked -= value; }
        }

        public event System.EventHandler OnConfirmAction
        {
            add { ConfirmButton.Clicked += value; }
            remove { ConfirmButton.Clicked -= value; }
        }
    }
}
