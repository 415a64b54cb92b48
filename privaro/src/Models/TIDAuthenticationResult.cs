namespace privaro.Models
{
    /// <summary>
    /// This class is used to provide User TID authentication completion result. 
    /// </summary>
    public class TIDAuthenticationResult : UserAuthenticationResult
    {
        /// <summary>
        /// Access token provided by AILib.
        /// </summary>
        public string AccessToken { get; private set; }
        /// <summary>
        /// id token provided by AILib
        /// </summary>
        public string IdToken { get; private set; }
        /// <summary>
        /// refresh token provided by AILib
        /// </summary>
        public string RefreshToken { get; private set; }
        /// <summary>
        /// Set only by the success constructor; it stays null on the failure path.
        /// </summary>
        public string UUID { get; private set; }
        /// <summary>
        /// This is the succes constructor of for <see cref="!:TIDAuthenticationResult"/> when authentication is success.
        /// </summary>
        /// <param name="accessToken"><see cref="string"/> variable containing Access token</param>
        /// <param name="idToken"><see cref="string"/> variable containing Id token</param>
        /// <param name="refreshToken"><see cref="string"/> variable containing Refesh token</param>
        public TIDAuthenticationResult(string accessToken, string idToken, string refreshToken, string uuid)
        {
            AccessToken = accessToken;
            IdToken = idToken;
            RefreshToken = refreshToken;
            UUID = uuid;
            // Success depends only on the access token; a result with id and refresh tokens but no
            // access token still counts as failed.
            IsSuccess = !string.IsNullOrEmpty(accessToken);
        }

        /// <summary>
        /// This is the fail constructor to get the information of the authentication failure.
        /// </summary>
        /// <param name="status"><see cref="bool"/> variable stating failure or success</param>
        /// <param name="message"><see cref="string"/> variable containing describing reason of failuer if any.</param>
        /// <param name="isCancelled">when authentication is cancelled manually this value will be set to true.</param>
        public TIDAuthenticationResult(bool status, string message, bool isCancelled)
        {
            // This path leaves every token null, so callers should check IsSuccess before reading
            // tokens.
            IsSuccess = status;
            Message = message;
            IsCancelled = isCancelled;
        }
    }
}
