/*
 * Exposes the device's country code and location-service state through a lazily created singleton.
 * Each call is forwarded to the platform IDeviceSettingsHelper, which DependencyService resolves
 * at call time rather than caching.
 */
using System.Threading.Tasks;
using privaro.Constants;
using static privaro.Constants.Constant;
using privaro.Interfaces;
using privaro.Models;
using privaro.Utility;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class MobileDeviceInfoRepo : IDeviceInfoRepo
    {
        private static object _sharedInstanceLock = new object();
        private static volatile MobileDeviceInfoRepo _sharedInstance = null;

        private MobileDeviceInfoRepo()
        {
        }

        public static MobileDeviceInfoRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new MobileDeviceInfoRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Awaits the platform helper and returns its country code unchanged; nothing is cached, so
        /// every call queries the platform again.
        /// </summary>
        public async Task<string> GetDeviceCountryCodeAsync()
        {
            string deviceCountryCode = await DependencyService.Get<IDeviceSettingsHelper>().GetCountryCodeAsync();

            return deviceCountryCode;
        }

        /// <summary>
        /// Synchronous, and the value reflects the setting at the moment of the call.
        /// </summary>
        public bool IsLocationServiceEnabled()
        {
            bool isLocationServiceEnabled = DependencyService.Get<IDeviceSettingsHelper>().IsLocationServiceEnabled();

            return isLocationServiceEnabled;
        }
    }
}
