/*
 * Exposes the app version, the TPSDK sensor version, the scanner firmware version and the app icon
 * as bindable strings for an About screen.
 */
using privaro.DomainUseCase;
using privaro.Models;
using privaro.Utility;

namespace privaro.ViewModels
{
    /// <summary>
    /// About ViewModel
    /// </summary>
    public class AboutViewModel : BaseViewModel
    {
        private HardwareDetailUseCase _hardwareDetailUseCase;

        /// <summary>
        /// Computed once when the view model is created, with a v prefix placed before the version
        /// and build number.
        /// </summary>
        private string _appVersion = $"v{AppUtils.GetAppVersionWithBuildNumber()}";

        public AboutViewModel()
        {
            _hardwareDetailUseCase = new HardwareDetailUseCase();
        }

        /// <summary>
        /// Get and Set method of AppVersion
        /// </summary>
        public string AppVersion
        {
            get
            {
                return _appVersion;
            }
            set
            {
                _appVersion = value;
                OnPropertyChanged("AppVersion");
            }
        }

        /// <summary>
        /// Asked of the use case on every read and never raises a change notification. A null
        /// result shows as an empty string.
        /// </summary>
        public string TPSDKVersion
        {
            get
            {
                return _hardwareDetailUseCase?.GetTPSDKSensorVersion() ?? string.Empty;
            }
        }

        public string ScannerFirmwareVersion
        {
            get
            {
                return _hardwareDetailUseCase?.GetScannerFirmware() ?? string.Empty;
            }
        }

        public string ApplicationIcon
        {
            get
            {
                return AppUtils.GetApplicationIcon();
            }
        }
    }
}
