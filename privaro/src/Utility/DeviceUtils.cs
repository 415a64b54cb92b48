/*
 * Supplies navigation-bar heights and shortcuts to the WiFi and location settings screens, all
 * through the IDeviceSettingsHelper resolved from DependencyService. The heights are computed
 * during type initialization and recomputed whenever ReInitialiseNavigationHeight is called.
 */
using privaro.Interfaces;
using Xamarin.Forms;

namespace privaro.Utility
{
    public static class DeviceUtils
    {
        // Default iOS height - 60dp
        // Default Droid height - 50dp
        // Devices without a top safe area get extra space - 15dp
        private const int NavContentHeight_iOS = 60;
        private const int NavContentHeight_Droid = 50;
        
        private const int DefaultNavExtraSpace = 15;

        public static void OpenWiFiSettings()
        {
            DependencyService.Get<IDeviceSettingsHelper>().OpenWiFiSettings();
        }

        public static void OpenLocationSettings()
        {
            DependencyService.Get<IDeviceSettingsHelper>().OpenLocationSettings();
        }

        public static void ReInitialiseNavigationHeight()
        {
            TopSafeAreaHeight = DependencyService.Get<IDeviceSettingsHelper>().GetDeviceTopSafeArea();
            NavigationContentHeight = Device.RuntimePlatform == Device.iOS ? NavContentHeight_iOS : NavContentHeight_Droid;
            // Without a top safe area, a fixed 15 is added: iOS with a safe area of 44 gives 104,
            // Android with 0 gives 65.
            NavigationBarHeight = NavigationContentHeight + (TopSafeAreaHeight > 0 ? TopSafeAreaHeight : DefaultNavExtraSpace);
        }

        /// <summary>
        /// Static initializers run in textual order, so this field and the next must come before
        /// NavigationBarHeight, and IDeviceSettingsHelper must be registered before DeviceUtils is
        /// first touched.
        /// </summary>
        public static double TopSafeAreaHeight = DependencyService.Get<IDeviceSettingsHelper>().GetDeviceTopSafeArea();
        public static double NavigationContentHeight = Device.RuntimePlatform == Device.iOS ? NavContentHeight_iOS : NavContentHeight_Droid;
        public static double NavigationBarHeight = NavigationContentHeight + (TopSafeAreaHeight > 0 ? TopSafeAreaHeight : DefaultNavExtraSpace);
    }
}
