/*
 * Initializes the scanner driver through an init repository created in the constructor, either
 * plainly or along the V2-licensing path, and reports false when the repository is absent. A
 * static check reads license expiry from the IDriverLoader registered with the Xamarin.Forms
 * DependencyService.
 */
using Xamarin.Forms;
using privaro.Interfaces;
using privaro.Repository;

namespace privaro.DomainUseCase
{
    public class InitDriverUseCase 
    {
        private readonly IInitRepo _initRepository;

        public InitDriverUseCase()
        {
            _initRepository = new TPSDKInitRepo();
        }

        public bool Init()
        {
            var isSuccess = false;
            if (_initRepository != null)
            {
                isSuccess = _initRepository.Init();
            }

            return isSuccess;
        }

        public bool InitWithV2Licensing()
        {
            var isInitializationSucceeded = false;

            if (_initRepository != null)
            {
                isInitializationSucceeded = _initRepository.InitWithV2Licensing();
            }

            return isInitializationSucceeded;
        }

        public static bool IsTPSDKLicensingExpired()
        {
            // An IDriverLoader must be registered before this is called, because the resolved
            // instance is used directly.
            IDriverLoader driver = DependencyService.Get<IDriverLoader>();
            return driver.IsLicenseExpired();
        }
    }
}
