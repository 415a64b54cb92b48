using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Android.OS;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries;
using Brimeto.Brasatec.DriverCommon;
using Newtonsoft.Json.Linq;
using privaro.Configuration;
using privaro.Core;
using privaro.Interfaces;
using privaro.Models;
using privaro.Utility;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.DriverLoader))]

namespace privaro.Droid.DependencyService
{
    /// <summary>
    /// Loads the X-Series driver under V2 licensing. The licence the licence server issues is kept
    /// in the app's data folder as downloaded, and the driver loads only while that licence has
    /// not expired. V1 licensing is not available here.
    /// </summary>
    public class DriverLoader : IDriverLoader
    {
        private const string LicenseFileName = "TPSDKLicense.json";
        private const string DefaultLicenseServerUrl = "http://127.0.0.1:5081/";

        private static string LicenseFilePath => Path.Combine(FileSystem.AppDataDirectory, LicenseFileName);

        public bool CreateV1Licensing()
        {
            return false;
        }

        public void LoadTornadoDriver()
        {
        }

        public string GetHostSerialNumber()
        {
            return Build.Serial;
        }

        /// <summary>
        /// Asks the licence server for a licence for the signed-in user and stores it. A refusal
        /// returns false with the server's message, a failed request false with its error.
        /// </summary>
        public async Task<Tuple<bool, string>> DownloadV2License(TIDAuthenticationResult authenticationResult)
        {
            try
            {
                using (var client = new HttpClient())
                using (var request = new HttpRequestMessage(HttpMethod.Post, GetLicenseServerUrl()))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", authenticationResult?.AccessToken);
                    var body = new JObject { ["appId"] = TPSDKLicenseConfig.AppID, ["hostId"] = GetHostSerialNumber() };
                    request.Content = new StringContent(body.ToString(), Encoding.UTF8, "application/json");

                    using (var response = await client.SendAsync(request))
                    {
                        var content = await response.Content.ReadAsStringAsync();
                        if (!response.IsSuccessStatusCode)
                        {
                            var message = string.IsNullOrWhiteSpace(content) ? response.ReasonPhrase : content.Trim();
                            LogUtils.Log("DriverLoader::DownloadV2License refused: " + message);
                            return Tuple.Create(false, message);
                        }

                        // Only a licence with an expiry is kept; anything else counts as a failure.
                        if (GetExpiry(content) == null)
                        {
                            return Tuple.Create(false, "The license server sent no valid license.");
                        }
                        File.WriteAllText(LicenseFilePath, content);
                        return Tuple.Create(true, "License downloaded.");
                    }
                }
            }
            catch (Exception ex)
            {
                LogUtils.Log("DriverLoader::DownloadV2License Exception: " + ex.Message);
                return Tuple.Create(false, ex.Message);
            }
        }

        /// <summary>
        /// Loads the driver with the stored licence, creates its sensor and hands it to the
        /// SensorController. Returns false while the licence is missing or expired.
        /// </summary>
        public bool LoadTornadoDriverV2()
        {
            if (IsLicenseExpired())
            {
                LogUtils.Log("DriverLoader::LoadTornadoDriverV2 no valid licence");
                return false;
            }

            // Drivers are made through their licence constructor, which is not public.
            var license = new V2License(File.ReadAllText(LicenseFilePath));
            var driver = (DriverBase)Activator.CreateInstance(typeof(XSeriesDriver), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { license }, null);
            SensorController.Instance.RegisterForSensorChanges(driver.CreateSensor());
            return true;
        }

        public bool IsLicenseExpired()
        {
            var expiry = File.Exists(LicenseFilePath) ? GetExpiry(File.ReadAllText(LicenseFilePath)) : null;
            return expiry == null || expiry.Value <= DateTime.UtcNow;
        }

        /// <summary>
        /// The expiry (UTC) of a licence as the server issues it, JSON with "license" and "expiry",
        /// or null when it is not one.
        /// </summary>
        private static DateTime? GetExpiry(string licenseJson)
        {
            try
            {
                var license = JObject.Parse(licenseJson);
                if (string.IsNullOrEmpty((string)license["license"]))
                {
                    return null;
                }
                return ((DateTime?)license["expiry"])?.ToUniversalTime();
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static string GetLicenseServerUrl()
        {
            var url = Environment.GetEnvironmentVariable("PRIVARO_LICENSE_URL");
            return string.IsNullOrEmpty(url) ? DefaultLicenseServerUrl : url;
        }

        /// <summary>
        /// The downloaded licence the driver is created with.
        /// </summary>
        private sealed class V2License : IApplicationLicense
        {
            public V2License(string content)
            {
                Content = content;
            }

            public string Content { get; }
        }
    }
}
