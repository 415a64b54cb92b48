/*
 * Holds static App settings: the build's environment, its licensing type, and an analytics
 * configuration loaded from a shared repository for that environment.
 */
using privaro.Constants;
using privaro.Models;
using privaro.Repository;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace privaro
{
    public partial class App : Application
    {
        public static readonly Constant.AppEnvironment CurrentEnvironment = Constant.AppEnvironment.PROD;
        public static readonly Constant.LicensingType CurrentLicensing = Constant.LicensingType.V2Licensing;
        /// <summary>
        /// Static fields initialize in textual order within this file, so CurrentEnvironment is
        /// already set when this call reads it; moving this field above it would pass the default
        /// value.
        /// </summary>
        public static readonly AnalyticsConfig TELVITROConfiguration = LorbeVioRepo.SharedInstance.GetAnalyticsConfig(CurrentEnvironment);
    }
}
