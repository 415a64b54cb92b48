/*
 * Runs login through an authentication repository. A result of the expected type is both returned
 * and saved in the shared credential store. Account creation only opens the sign-up URI.
 */
using System.Threading.Tasks;
using privaro.Models;
using privaro.Repository;
using privaro.TID;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class UserAuthenticationUseCase
    {
        private readonly IAuthenticationRepo _authenticationRepo = new TIDAuthenticationRepo();

        public async Task<TIDAuthenticationResult> GetLoginAuthenticationResult()
        {
            TIDAuthenticationResult tidAuthResult = null;

            // A null result or any other type fails the pattern match, so null is returned and the
            // store keeps its previous value.
            if (await _authenticationRepo.GetLoginAuthenticationResult() is TIDAuthenticationResult tidLoginAuthResult)
            {
                tidAuthResult = tidLoginAuthResult;
                CredentialStore.SharedInstance.TIDAuthenticationResult = tidLoginAuthResult;
            }

            return tidAuthResult;
        }

        public async Task InitiateCreateAccount()
        {
            await AppUtils.OpenURI(TIDAuthParams.SignUpURI());
        }
    }
}
