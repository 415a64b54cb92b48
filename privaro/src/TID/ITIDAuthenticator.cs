/*
 * Declares fetching the TID authentication result asynchronously.
 */
using System.Threading.Tasks;
using privaro.Models;

namespace privaro.TID
{
    public interface ITIDAuthenticator
    {
        Task<TIDAuthenticationResult> GetTIDAuthenticationResult();
    }
}
