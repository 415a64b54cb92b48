/*
 * Backs the end-user agreement page: on construction it loads the agreement HTML from
 * DocumentUseCase into EULAContent, and it holds the user's choice about email access.
 * MarkEULAStatusAsAccepted saves that choice and then records the agreement as completed.
 */
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.Resource;
using privaro.Utility;
using Xamarin.Forms;

namespace privaro.ViewModels
{
    public class EULAViewModel : BasePageViewModel
    {
        private DocumentUseCase _documentUseCase;
        private HtmlWebViewSource _eulaContent;
        private bool _isEmailAccessAgreed;

        public string EmailAccessAgreement 
        {
            // Read-only text taken from app resources, with no change notification.
            get => AppResources.EmailAccessAgreementMessage;
        }

        public bool IsEmailAccessAgreed
        {
            get => _isEmailAccessAgreed;
            set
            {
                _isEmailAccessAgreed = value;
                OnPropertyChanged(nameof(IsEmailAccessAgreed));
            }
        }

        public HtmlWebViewSource EULAContent
        {
            get => _eulaContent;
            set
            {
                _eulaContent = value;
                OnPropertyChanged(nameof(EULAContent));
            }
        }

        public EULAViewModel()
        {
            _documentUseCase = new DocumentUseCase();
            SetEULAContent();
        }

        public void MarkEULAStatusAsAccepted()
        {
            // The email-access choice is saved before completion is recorded, and it is saved
            // whether it is true or false.
            DomainUseCase.UserDataAccessUseCase.SaveUserEmailAccessStatus(IsEmailAccessAgreed);
            AppTutorialUtils.MarkEULACompleted();
        }

        private void SetEULAContent()
        {
            EULAContent = new HtmlWebViewSource() { Html = _documentUseCase.GetELUADocumentText() };
        }
    }
}
