/*
 * Holds the text and display flags for a scanner refresh popup, and the constructor used sets its
 * mode. Three arguments give the loading state with the subtitle shown and the tick hidden. One
 * argument shows the tick with no subtitle. Two arguments show the tick and the subtitle. The
 * setters raise no change notification, so values should be set before binding.
 */
namespace privaro.ViewModels
{
    public class ScannerRefreshPopupViewModel : BaseViewModel
    {
        public string PopupTitle { get; set; }
        public string PopupSubTitle { get; set; }
        public string PopupDescriptionMessage { get; set; }
        private bool _isContentTypeLoading = false;
        private bool _showSubTitle = false;
        /// <summary>
        /// The setter also sets ShouldShowTick to the opposite value and ShowSubTitle to the same
        /// value. That is why the two-argument constructor sets ShowSubTitle afterwards.
        /// </summary>
        public bool IsContentTypeLoading
        {
            get
            {
                return _isContentTypeLoading;
            }
            set
            {
                _isContentTypeLoading = value;
                ShouldShowTick = !value;
                ShowSubTitle = value;
            }
        }

        public bool ShowSubTitle
        {
            get
            {
                return _showSubTitle;
            }
            set
            {
                _showSubTitle = value;
            }
        }

        public bool ShouldShowTick { get; set; }

        public ScannerRefreshPopupViewModel(string title, string subtitle, string description)
        {
            IsContentTypeLoading = true;
            PopupTitle = title;
            PopupSubTitle = subtitle;
            PopupDescriptionMessage = description;
        }

        public ScannerRefreshPopupViewModel(string title)
        {
            IsContentTypeLoading = false;
            PopupTitle = title;
        }

        public ScannerRefreshPopupViewModel(string title, string subtitle)
        {
            IsContentTypeLoading = false;
            ShowSubTitle = true;
            PopupTitle = title;
            PopupSubTitle = subtitle;
        }

    }
}
