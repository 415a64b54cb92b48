/*
 * Declares initialization with V1 or V2 licensing, and downloading a V2 license that reports
 * success with a string.
 */
using System;
using System.Threading.Tasks;
using privaro.Models;

namespace privaro.Repository
{
    public interface IInitRepo
    {
        bool Init();
        bool InitWithV2Licensing();

        Task<Tuple<bool, string>> DownloadV2License(TIDAuthenticationResult authenticationResult);
    }
}
