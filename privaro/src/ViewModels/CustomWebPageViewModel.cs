/*
 * Presents an application document in a web view: the constructor stores the page title, then
 * loads the HTML for the given document type from DocumentUseCase into an HtmlWebViewSource that
 * the page binds to.
 */
using privaro.Constants;
using privaro.DomainUseCase;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class CustomWebPageViewModel: BaseViewModel
    {
        private HtmlWebViewSource _htmlWebViewSource;
        private readonly DocumentUseCase _documentUseCase = new DocumentUseCase();
        private string _pageTitle;

        public HtmlWebViewSource HtmlStringContent
        {
            get => _htmlWebViewSource;
            set
            {
                _htmlWebViewSource = value;
                OnPropertyChanged(nameof(HtmlStringContent));
            }
        }

        public CustomWebPageViewModel(string title, Constant.DocumentType documentType)
        {
            PageTitle = title;
            SetWebViewSourceForDocument(documentType);
        }

        public string PageTitle
        {
            get => _pageTitle;
            set
            {
                _pageTitle = value;
                OnPropertyChanged(nameof(PageTitle));
            }
        }

        /// <summary>
        /// Sets the WebView source.
        /// </summary>
        /// <param name="documentType">Document type.</param>
        public void SetWebViewSourceForDocument(Constant.DocumentType documentType)
        {
            // A new source object is built on each call instead of changing Html on the existing
            // one, so HtmlStringContent raises its change notification and the binding receives a
            // new source.
            HtmlStringContent = new HtmlWebViewSource() { Html = _documentUseCase.GetApplicationDocWithType(documentType) };
        }

    }
}
