/*
 * Android implementation of device-setting queries: it opens the WiFi and location settings
 * screens, reads the display cutout's top inset, checks SDK-level features and finds the device's
 * country code. The country code path first tries for a location, using the last known one or else
 * a fresh fix with a 30-second timeout. A reverse-geocode service maps the coordinates to a
 * country name, and that name is looked up in the ISO 3166 list for a two-letter code. Without any
 * location, the locale's country is used instead.
 */
using Android.App;
using Android.Content;
using Android.Locations;
using Android.OS;
using privaro.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using Wibci.CountryReverseGeocode;
using Wibci.CountryReverseGeocode.Models;
using Application = Android.App.Application;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.DeviceSettingsHelper))]

namespace privaro.Droid.DependencyService
{
    public class DeviceSettingsHelper : Interfaces.IDeviceSettingsHelper
    {
        /// <summary>
        /// Seconds allowed for a fresh location fix when no last known location exists.
        /// </summary>
        private const double _locationTimeoutSeconds = 30;
        /// <summary>
        /// Created on the first lookup and reused for later calls.
        /// </summary>
        private CountryReverseGeocodeService _countryReverseGeocodeService;

        public void OpenWiFiSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionWifiSettings);
            // NewTask is needed because the activity is started from the application context, not
            // from an activity.
            intent.AddFlags(ActivityFlags.NewTask);
            
            Application.Context.StartActivity(intent);
        }

        public int GetDeviceTopSafeArea()
        {
            int topSafeArea = 0;
            // DisplayCutout insets exist only from SDK 28, so older versions return 0. Each
            // null-conditional step also falls back to 0, for example when there is no current
            // activity or no cutout.
            if ((int)Build.VERSION.SdkInt >= 28)
            {
                // Application.Context is usually an Application, not an Activity, so the current
                // activity is used instead.
                if (Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity is Activity activity)
                {
                    topSafeArea = activity.Window?.DecorView?.RootWindowInsets?.DisplayCutout?.SafeInsetTop ?? 0;
                }
            }

            return topSafeArea;
        }

        public bool IsWiFiSSIDConnectSupported()
        {
            // SSID Connect is deprecated on Android SDK 28 onwards.
            return ((int)Build.VERSION.SdkInt < 28);
        }

        public async Task<string> GetCountryCodeAsync()
        {
            var countryCode = string.Empty;

            var location = await GetCurrentLocationAsync();

            // With a location, a position that maps to no country gives an empty name and so an
            // empty code. The locale fallback is used only when no location was obtained at all.
            if(location != null)
            {
                var countryName = GetCountryNameFromLocation(location);
                countryCode = GetCountryCodeFromName(countryName);
                LogUtils.Log($"DeviceSettingsHelper::GetCountryCodeAsync With current locaion - Country Name: {countryName} Code: {countryCode}");
            }
            else
            {
                countryCode = GetCountryCodeFromLocale();
                LogUtils.Log($"DeviceSettingsHelper::GetCountryCodeAsync With current locale - Country Code: {countryCode}");
            }

            return countryCode;
        }

        public bool IsLocationServiceEnabled()
        {
            var locationManager = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
            // Only the GPS provider is checked, so a device with only network location enabled
            // reports false.
            return locationManager.IsProviderEnabled(LocationManager.GpsProvider);
        }

        private string GetCountryCodeFromLocale()
        {
            var countryCode = string.Empty;
            // From SDK 24 the configuration holds a ranked list of locales, and the first entry is
            // taken. An empty list leaves the code empty.
            if ((int)Build.VERSION.SdkInt >= 24)
            {
                LocaleList locales = Android.App.Application.Context.Resources.Configuration.Locales;
                if (locales != null && !locales.IsEmpty)
                {
                    countryCode = locales.Get(0).Country;
                }
            }
            else
            {
                countryCode = Android.App.Application.Context.Resources.Configuration.Locale.Country;
            }
            return countryCode;
        }

        private async Task<Xamarin.Essentials.Location> GetCurrentLocationAsync()
        {
            Xamarin.Essentials.Location locationResult = null;
            try
            {
                // The last known location is preferred because it returns quickly. Only when it is
                // null is a medium-accuracy fix requested, which can wait up to 30 seconds. Any
                // exception is logged and produces null.
                locationResult = await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync() ??
                                await Xamarin.Essentials.Geolocation.GetLocationAsync(new(Xamarin.Essentials.GeolocationAccuracy.Medium, TimeSpan.FromSeconds(_locationTimeoutSeconds)));
            }
            catch (Exception ex)
            {
                LogUtils.Log($"DeviceSettingsHelper::GetCurrentLocationAsync Exception: {ex.Message}");
            }

            return locationResult;
        }

        private string GetCountryNameFromLocation(Xamarin.Essentials.Location location)
        {
            var countryName = string.Empty;
            
            if(location != null)
            {
                if (_countryReverseGeocodeService == null)
                    _countryReverseGeocodeService = new CountryReverseGeocodeService();

                var geolocation = new Wibci.CountryReverseGeocode.Models.GeoLocation()
                {
                    Latitude = location.Latitude,
                    Longitude = location.Longitude
                };

                // A null result and an empty country name both become an empty string.
                var locationInfo = _countryReverseGeocodeService.FindCountry(geolocation);

                countryName = locationInfo != null && !string.IsNullOrEmpty(locationInfo.Name) ? locationInfo.Name : string.Empty;
            }
            return countryName;
        }

        public string GetCountryCodeFromName(string countryName)
        {
            var countryCode = string.Empty;
            if (!string.IsNullOrEmpty(countryName))
            {
                // Compares full country names against the ISO 3166 list, ignoring case under the
                // current culture, and returns the matching entry's two-letter code. An empty or
                // unmatched name returns an empty string.
                countryCode = ISO3166.Country.List.FirstOrDefault(countryInfo => (!string.IsNullOrEmpty(countryInfo.Name) && countryInfo.Name.Equals(countryName, StringComparison.CurrentCultureIgnoreCase)))?.TwoLetterCode ?? string.Empty;
            }
            return countryCode;
        }

        public void OpenLocationSettings()
        {
            var intent = new Intent(Android.Provider.Settings.ActionLocationSourceSettings);
            intent.AddFlags(ActivityFlags.NewTask);

            Application.Context.StartActivity(intent);
        }

        public bool IsReadPhoneStatePermissionRequired()
        {
            // READ_PHONE_STATE is deprecated on Android SDK 29 onwards.
            return ((int)Build.VERSION.SdkInt < 29);
        }

        public async Task<bool> RequestLocalNetworkAccessPermission()
        {
            // Only required for iOS 14 additionally. Native code calls can simply be placed here.
            await Task.CompletedTask;
            return true;
        }
    }
}
