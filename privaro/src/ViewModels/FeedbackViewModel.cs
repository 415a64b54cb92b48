/*
 * Collects a numeric rating and a feedback text and sends them as one analytics event. The send
 * button state follows the text, enabled only when the text has non-whitespace characters. The
 * user's email is included only if the user has agreed to email access.
 */
using privaro.DomainUseCase;
using privaro.Utility;
using System.Threading.Tasks;

namespace privaro.ViewModels
{
    public class FeedbackViewModel : BaseViewModel
    {
        private string _userFeedback = string.Empty;
        private bool _isFeedbackSendEnabled;
        private int _userRating;


        public string FeedbackTermsConditions
        {
            get => Resource.AppResources.FeedbackTermsConditions;
        }

        public bool IsFeedbackSendEnabled
        {
            get => _isFeedbackSendEnabled;
            set
            {
                _isFeedbackSendEnabled = value;
                OnPropertyChanged(nameof(IsFeedbackSendEnabled));
            }
        }

        public string UserFeedback
        {
            get => _userFeedback;
            set
            {
                _userFeedback = value;
                OnPropertyChanged(nameof(UserFeedback));
                // Recomputed on every edit: null or whitespace-only text gives false, so "  "
                // disables sending while " ok " enables it.
                IsFeedbackSendEnabled = _userFeedback?.Trim()?.Length > 0;
            }
        }

        public int UserRating
        {
            get => _userRating;
            set
            {
                _userRating = value;
                OnPropertyChanged(nameof(UserRating));
            }
        }
        public async Task SendFeedBack()
        {
            // Stays empty when the user has not agreed, so the event carries an empty string
            // rather than null.
            string email = string.Empty;
            if (UserDataAccessUseCase.HasUserAgreedToAccessEmail())
            {
                email = UserDataAccessUseCase.GetUserInfo().UserEmailID;
            }

            LorbeVio.Event feedbackEvent = Models.TELVITROFeedbackEvent.CreateEvent("FEEDBACK_INFO_SEND", UserRating, UserFeedback, email);
            // Awaited so that callers can wait for the send to finish.
            await DomainUseCase.LorbeVioUseCase.SendAnalyticsEventAsync(feedbackEvent);
        }

    }
}
