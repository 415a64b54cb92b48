/*
 * Declares licensing and driver loading in two generations: V1 licensing with a plain driver load,
 * and V2 with a downloaded license that can be checked for expiry.
 */
using System;
using System.Threading.Tasks;
using privaro.Models;

namespace privaro.Interfaces
{
    public interface IDriverLoader
    {
        bool CreateV1Licensing();
        void LoadTornadoDriver();
        string GetHostSerialNumber();
        Task<Tuple<bool, string>> DownloadV2License(TIDAuthenticationResult authenticationResult);
        bool LoadTornadoDriverV2();
        bool IsLicenseExpired();
    }
}
