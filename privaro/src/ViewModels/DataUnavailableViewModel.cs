/*
 * Drives a placeholder view shown when data is missing, in one of two layouts. UpdateDetailView
 * fills image, title, subtitle and message and selects the detailed layout; UpdateMessageView
 * switches to a message-only layout and blanks the title and subtitle.
 */
namespace privaro.ViewModels
{
    public class DataUnavailableViewModel : BaseViewModel
    {
        /// <summary>
        /// Starts in the detailed layout before either update method is called.
        /// </summary>
        private bool _showDetailedView = true;
        private string _imageSource;
        private string _title;
        private string _subTitle;
        private string _message;
       
        public string ImageSource
        {
            get => _imageSource;
            set
            {
                _imageSource = value;
                OnPropertyChanged(nameof(ImageSource));
            }
        }
        public string Title
        {
            get => _title;
            set
            {
                _title = value;
                OnPropertyChanged(nameof(Title));
            }

        }
        public string SubTitle
        {
            get => _subTitle;
            set
            {
                _subTitle = value;
                OnPropertyChanged(nameof(SubTitle));
            }
        }
        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                OnPropertyChanged(nameof(Message));
            }
        }

        public bool ShowDetailedView
        {
            get => _showDetailedView;
            set
            {
                _showDetailedView = value;
                OnPropertyChanged(nameof(ShowDetailedView));
            }
        }

        public void UpdateDetailView(string imageSource, string title, string subTitle, string message)
        {
            // ShowDetailedView is switched first, so the layout is chosen before the texts change.
            ShowDetailedView = true;            
            ImageSource = imageSource;
            Title = title;
            SubTitle = subTitle;
            Message = message;
        }

        public void UpdateMessageView(string message)
        {
            ShowDetailedView = false;
            // Title and subtitle are cleared to empty strings, while ImageSource keeps its
            // previous value.
            Title = string.Empty;
            SubTitle = string.Empty;
            Message = message;
        }
    }
}
