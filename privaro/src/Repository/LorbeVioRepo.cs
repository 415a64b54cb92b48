/*
 * Provides one shared analytics repository that reads per-environment settings from a bundled JSON
 * configuration file, forwards analytics events to the app's event context, and picks a sync
 * interval by platform. Every failure is logged and swallowed, so callers get default values or a
 * silent no-op rather than an exception.
 */
using Newtonsoft.Json.Linq;
using privaro.Constants;
using privaro.Models;
using privaro.Utility;
using System;
using System.Threading.Tasks;
using LorbeVio.Interface;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class LorbeVioRepo : IDataAnalyticsRepo
    {
        private static LorbeVioRepo _sharedInstance = null;
        private static object _sharedInstanceLock = new object();
        private string _configurationFile = "privaro.AnalyticsConfiguration.TELVITROConfig.json";
        private int _dataSyncIntervalAndroid = 600; //in seconds
        private int _dataSyncIntervaliOS = 1800; //in seconds

        private LorbeVioRepo()
        { }

        /// <summary>
        /// Created lazily on first access; the second null check inside the lock stops two racing
        /// threads from each building an instance.
        /// </summary>
        public static LorbeVioRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new LorbeVioRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        /// <summary>
        /// Starts from a config whose key, app name and service URL are empty strings, and replaces
        /// it only when the file parses and contains a top-level object named exactly like the
        /// environment enum value. A missing key, an unreadable file or bad JSON all yield that
        /// empty config.
        /// </summary>
        public AnalyticsConfig GetAnalyticsConfig(Constant.AppEnvironment appEnvironment)
        {
            var analyticsConfig = new AnalyticsConfig()
            {
                APIKey = string.Empty,
                AppName = string.Empty,
                AppServiceURL = string.Empty
            };

            var TELVITROConfigName = Enum.GetName(typeof(Constant.AppEnvironment), appEnvironment);

            try
            {
                //Load TELVITRO config
                string fileContents = FileUtils.GetStringFromFile(_configurationFile);

                JObject jObject = JObject.Parse(fileContents);
                JObject appSettings = jObject?.Value<JObject>(TELVITROConfigName);
                analyticsConfig = appSettings?.ToObject<AnalyticsConfig>() ?? analyticsConfig;
            }
            catch (Exception ex)
            {
                LogUtils.Log("LorbeVioRepo:GetTELVITROConfig: Exception occured. Message: "+ ex.Message);
            }

            return analyticsConfig;
        }

        public async Task SendAnalyticsEventAsync(IEvent analyticsEvent)
        {
            try
            {
                await ((App)Application.Current).Context.AddEventAsync(analyticsEvent);
            }
            catch (Exception ex)
            {
                LogUtils.Log("LorbeVioRepo:SendEvent: Exception occured when adding the event. Message: " + ex.Message);
            }
        }

        public int GetSyncInterval()
        {
            // Any platform other than Android gets the 1800-second interval, not only iOS; Android
            // gets 600 seconds.
            return (Device.RuntimePlatform == Device.Android) ? _dataSyncIntervalAndroid : _dataSyncIntervaliOS;
        }
    }
}
