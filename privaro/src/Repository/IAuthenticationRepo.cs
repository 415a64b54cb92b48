/*
 * Declares fetching the user login authentication result asynchronously.
 */
using System.Threading.Tasks;
using privaro.Models;

namespace privaro.Repository
{
    public interface IAuthenticationRepo
    {
        Task<UserAuthenticationResult> GetLoginAuthenticationResult();
    }
}
