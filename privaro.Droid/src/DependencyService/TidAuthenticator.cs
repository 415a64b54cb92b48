/*
 * Runs an interactive sign-in with the TID identity library and returns the outcome as a task. It
 * sets up client credentials, a redirect URI and an authority chosen by App.CurrentEnvironment,
 * then acquires a token through the system browser on a background task. On success the user's ID
 * and email are saved and the tokens returned. Any exception in that background work becomes a
 * failure result, flagged when it is a TaskCanceledException, so the task is completed with a
 * value rather than an exception.
 */
using System.Threading.Tasks;
using Brimeto.Identity;
using privaro.TID;
using Xamarin.Forms;
using privaro.Models;
using privaro.Utility;
using privaro.DomainUseCase;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.TidAuthenticator))]

namespace privaro.Droid.DependencyService
{
    public class TidAuthenticator : ITIDAuthenticator
    {
        public Task<TIDAuthenticationResult> GetTIDAuthenticationResult()
        {
            // Bridges the background work to the caller, who awaits this source's task. Only the
            // code inside Task.Run completes it.
            var taskCompletion = new TaskCompletionSource<TIDAuthenticationResult>();

            var clientId = TIDAuthParams.ClientId;
            var clientSecret = TIDAuthParams.ClientSecret;

            var clientCredentials = new ClientCredential(clientId, clientSecret, "PrivaRo");

            clientCredentials.RedirectUri = new System.Uri("sonic://localhost");
            var authorityUri = new System.Uri(App.CurrentEnvironment == Constants.Constant.AppEnvironment.PROD ? "https://id.brimeto.com/oauth/" : "https://stage.id.brimetocloud.com/oauth/");
            var authentication = new AuthenticationContext(clientCredentials, new TokenCache());

            authentication.AuthorityUri = authorityUri; //Uri needs to be set before setting Parameters, as required by TID(to avoid AADSTS900144 error)
            // The parameters are built from whatever activity is current at call time.
            authentication.Parameters = new Parameters(CrossCurrentActivity.Current.Activity)
            {
                UseSystemBrowser = true,
            };

            // Token acquisition runs on a thread-pool task so this method returns at once. The
            // outcome arrives only through taskCompletion.
            Task.Run(async () =>
            {
                AuthenticationResult authenticationResult = null;
                try
                {
                    authenticationResult = await authentication.AcquireTokenAsync(new InteractiveAuthenticationRequest { Scope = "openid PrivaRo" });

                    // User info is saved before the result is set, so awaiting callers can rely on
                    // it. With a null result, the null-conditionals save null fields.
                    UserDataAccessUseCase.SaveUserInfo(new privaro.Models.UserInfo(authenticationResult?.UserInfo?.UniqueId, authenticationResult?.UserInfo?.Email));
                    LogUtils.Log("TID Authentication succeeded");
                    var result = new TIDAuthenticationResult(authenticationResult?.AccessToken, authenticationResult?.IdToken, 
                        authenticationResult?.RefreshToken, authenticationResult?.UserInfo?.UniqueId);
                    taskCompletion.SetResult(result);
                }
                catch (System.Exception exception)
                {
                    // The result is set before logging, and the cancellation flag lets callers
                    // tell a cancelled request apart from other errors.
                    taskCompletion.SetResult(new TIDAuthenticationResult(false, exception.Message, exception is System.Threading.Tasks.TaskCanceledException));
                    if (exception is AuthenticationException)
                    {
                        LogUtils.Log("TID Login Error - Authentication Exception:" + exception.Message + " Error Code:" + (exception as AuthenticationException).ErrorCode);
                    }
                    else if (exception is TokenRefreshException)
                    {
                        LogUtils.Log("TID Login Error - TokenRefreshException Exception:" + exception.Message);
                    }
                    else
                    {
                        LogUtils.Log("TID Login Error -" + exception.Message);
                    }
                }

            });

            return taskCompletion.Task;

        }

    }
}
