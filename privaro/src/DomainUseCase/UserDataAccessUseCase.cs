using Xamarin.Essentials;
using privaro.Models;

namespace privaro.DomainUseCase
{
    /// <summary>
    /// Keeps consent and user identity in Xamarin.Essentials Preferences, which persist across
    /// launches.
    /// </summary>
    public static class UserDataAccessUseCase
    {
        /// <summary>
        /// Save the user's agreement to access email id.
        /// </summary>
        public static void SaveUserEmailAccessStatus(bool IsUserAgreedToAccessEmail)
        {
            Preferences.Set("EmailIdAccessConsent", IsUserAgreedToAccessEmail);
        }

        /// <summary>
        /// Checks if user has agreed to access email id.
        /// </summary>
        /// <returns>User's agreement status to access email id.</returns>
        public static bool HasUserAgreedToAccessEmail()
        {
            return Preferences.Get("EmailIdAccessConsent", false);
        }

        /// <summary>
        /// Store user details.
        /// </summary>
        public static void SaveUserInfo(UserInfo userInfo)
        {
            // A null user, or null fields, are stored as empty strings, so GetUserInfo never
            // returns null fields.
            Preferences.Set("UserTID", userInfo?.UserTID ?? string.Empty);
            Preferences.Set("UserEmailId", userInfo?.UserEmailID ?? string.Empty);
        }

        /// <summary>
        /// Fetch user details.
        /// </summary>
        /// <returns>UserInfo containing User Details.</returns>
        public static UserInfo GetUserInfo()
        {
            return new UserInfo(Preferences.Get("UserTID", string.Empty), Preferences.Get("UserEmailId", string.Empty));
        }
    }
}
