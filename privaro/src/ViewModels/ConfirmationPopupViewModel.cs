/*
 * Holds the bindable texts of a confirmation popup: title, subtitle, message and confirm-button
 * label, each raising a property change when set. Message visibility is derived from the message
 * text rather than set directly. The two constructors differ only in the confirm label: one uses
 * the delete-project confirm label resource, the other takes the caller's label.
 */
namespace privaro.ViewModels
{
    public class ConfirmationPopupViewModel : BaseViewModel
    {
        private string _popupTitle;
        private bool _isMessageVisible;
        private string _popupSubTitle;
        private string _popupMessage;
        private string _popupConfirmTitle;

        public string PopupTitle
        {
            get => _popupTitle;
            set
            {
                _popupTitle = value;
                OnPropertyChanged(nameof(PopupTitle));
            }
        }

        public bool IsMessageVisible
        {
            get => _isMessageVisible;
            set
            {
                _isMessageVisible = value;
                OnPropertyChanged(nameof(IsMessageVisible));
            }
        }

        public string PopupSubTitle
        {
            get => _popupSubTitle;
            set
            {
                _popupSubTitle = value;
                OnPropertyChanged(nameof(PopupSubTitle));
            }
        }

        public string PopupMessage
        {
            get => _popupMessage;
            set
            {
                // IsMessageVisible is updated before the message itself: null or "" gives false
                // and hides the message area, while "Delete?" gives true; whitespace-only text
                // counts as visible.
                IsMessageVisible = !string.IsNullOrEmpty(value);
                _popupMessage = value;
                OnPropertyChanged(nameof(PopupMessage));
            }
        }
        public string PopupConfirmTitle
        {
            get => _popupConfirmTitle;
            set
            {
                _popupConfirmTitle = value;
                OnPropertyChanged(nameof(PopupConfirmTitle));
            }
        }

        public ConfirmationPopupViewModel(string title, string subTitle, string message)
        {
            PopupTitle = title;
            PopupSubTitle = subTitle;
            PopupMessage = message;
            // The three-argument constructor always uses the delete-project confirm label, so
            // popups that need a different label use the four-argument overload.
            PopupConfirmTitle = Resource.AppResources.DeleteProjectConfirmationConfirmButtonLabel;
        }

        /// <summary>
        /// Constructor to initialize with custom confirm button label.
        /// </summary>
        /// <param name="title">title is a string</param>
        /// <param name="subTitle">subTitle is a string</param>
        /// <param name="message">Message is a string</param>
        /// <param name="confirmTitle">ConfirmTitle is a string</param>
        public ConfirmationPopupViewModel(string title, string subTitle, string message, string confirmTitle)
        {
            // Assigning through the properties rather than the fields makes PopupMessage also set
            // IsMessageVisible.
            PopupTitle = title;
            PopupSubTitle = subTitle;
            PopupMessage = message;
            PopupConfirmTitle = confirmTitle;
        }
    }
}
