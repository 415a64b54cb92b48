/*
 * Obtains the login authentication result from the platform-specific authenticator registered with
 * the dependency service and returns it unchanged.
 */
using privaro.Models;
using privaro.TID;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class TIDAuthenticationRepo : IAuthenticationRepo
    {
        public async Task<UserAuthenticationResult> GetLoginAuthenticationResult()
        {
            var result = await DependencyService.Get<ITIDAuthenticator>().GetTIDAuthenticationResult();
            return result;
        }
    }
}
