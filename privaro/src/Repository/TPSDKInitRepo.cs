using privaro.Constants;
using privaro.Interfaces;
using privaro.Models;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Repository
{
    /// <summary>
    /// Chooses V1 licensing or driver loading based on the "TornadoLicenseLoaded" preference.
    /// </summary>
    public class TPSDKInitRepo : IInitRepo
    {
        /// <summary>
        /// TPSDK Version 1 Licensing
        /// </summary>
        /// <returns></returns>
        public bool Init()
        {
            // Before the licence is marked loaded, V1 licensing is created and its result returned
            // without loading the driver.
            if (!Preferences.Get("TornadoLicenseLoaded", false))
            {
                return DependencyService.Get<IDriverLoader>().CreateV1Licensing();
            }
            else
            {
                // Once the licence is loaded, the driver is loaded and true is returned regardless
                // of the outcome.
                DependencyService.Get<IDriverLoader>().LoadTornadoDriver();
            }
            return true;
        }

        /// <summary>
        /// Downloads V2 License and stores in local directory
        /// </summary>
        /// <param name="authenticationResult"></param>
        /// <returns>Boolean and Message</returns>
        public async Task<Tuple<bool, string>> DownloadV2License(TIDAuthenticationResult authenticationResult)
        {
            var msg = await DependencyService.Get<IDriverLoader>().DownloadV2License(authenticationResult);
            return msg;
        }

        /// <summary>
        /// TPSDK Version2 Licensing 
        /// </summary>
        /// <returns></returns>
        public bool InitWithV2Licensing()
        {
            // Result comes straight from the platform driver loader.
            return DependencyService.Get<IDriverLoader>().LoadTornadoDriverV2();
        }
    }
}
