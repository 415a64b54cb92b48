// Stands in for the identity sign-in SDK: it signs in the user that PRIVARO_SIGNIN_USER names, and fails when none is set.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Brimeto.Identity
{
    public class ClientCredential
    {
        public ClientCredential(string clientId, string clientSecret, string applicationName)
        {
        }

        public Uri RedirectUri { get; set; }
    }

    public class TokenCache
    {
    }

    public class Parameters
    {
        public Parameters(Android.App.Activity activity)
        {
        }

        public bool UseSystemBrowser { get; set; }
    }

    public class InteractiveAuthenticationRequest
    {
        public string Scope { get; set; }
    }

    public class UserInfo
    {
        public UserInfo(string uniqueId, string email)
        {
            UniqueId = uniqueId;
            Email = email;
        }

        public string UniqueId { get; }

        public string Email { get; }
    }

    public class AuthenticationResult
    {
        public AuthenticationResult(string accessToken, string idToken, string refreshToken, UserInfo userInfo)
        {
            AccessToken = accessToken;
            IdToken = idToken;
            RefreshToken = refreshToken;
            UserInfo = userInfo;
        }

        public string AccessToken { get; }

        public string IdToken { get; }

        public string RefreshToken { get; }

        public UserInfo UserInfo { get; }
    }

    public class AuthenticationException : Exception
    {
        public AuthenticationException(string message, string errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }

        public string ErrorCode { get; }
    }

    public class TokenRefreshException : Exception
    {
        public TokenRefreshException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Signs in interactively. The stand-in has no browser: the user who signs in is the one the
    /// setting PRIVARO_SIGNIN_USER names (an e-mail address); with none set, sign-in is refused.
    /// </summary>
    public class AuthenticationContext
    {
        public AuthenticationContext(ClientCredential clientCredential, TokenCache tokenCache)
        {
        }

        public Uri AuthorityUri { get; set; }

        public Parameters Parameters { get; set; }

        public Task<AuthenticationResult> AcquireTokenAsync(InteractiveAuthenticationRequest request)
        {
            var email = Environment.GetEnvironmentVariable("PRIVARO_SIGNIN_USER");
            if (string.IsNullOrWhiteSpace(email))
            {
                return Task.FromException<AuthenticationResult>(new AuthenticationException("The user did not sign in.", "access_denied"));
            }
            email = email.Trim();
            var userInfo = new UserInfo(UserIdFor(email), email);
            return Task.FromResult(new AuthenticationResult(NewToken(), NewToken(), NewToken(), userInfo));
        }

        // The same e-mail address always has the same user id.
        static string UserIdFor(string email)
        {
            using (var md5 = MD5.Create())
            {
                return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(email.ToLowerInvariant()))).ToString();
            }
        }

        static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
