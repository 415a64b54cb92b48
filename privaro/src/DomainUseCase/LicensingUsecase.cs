/*
 * Downloads a V2 license for a TID authentication result through its own init repository, and
 * returns the repository's success flag and string unchanged.
 */
using System;
using privaro.Models;
using privaro.Repository;
using System.Threading.Tasks;

namespace privaro.DomainUseCase
{
    public class LicensingUsecase
    {
        private readonly IInitRepo _authenticationRepo = new TPSDKInitRepo();

        public async Task<Tuple<bool, string>> DownloadV2Licesensing(TIDAuthenticationResult tidAuthResult)
        {
            var isSuccess = await _authenticationRepo.DownloadV2License(tidAuthResult);
            return isSuccess;
        }
    }
}
