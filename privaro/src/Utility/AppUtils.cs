using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using privaro.Constants;
using privaro.Resource;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Utility
{
    public static class AppUtils
    {
        /// <summary>
        /// Serves two jobs: the padding threshold in FormatTime and the low battery cutoff.
        /// </summary>
        private const int _singleDigitIdentifier = 10;

        /// <summary>
        /// Method is used to format time in format 00.
        /// </summary>
        /// <param name="time"> The time value </param>
        /// <returns>The time value formatted string where minimum string length will be 2</returns>
        public static string FormatTime(int time)
        {
            string formattedTimeString = $"{time}";
            if (time < _singleDigitIdentifier)
            {
                formattedTimeString = $"0{time}";
            }
            return formattedTimeString;
        }

        /// <summary>
        /// Method converts the ssid if needed to remove quotes. 
        /// Android wifimanager returns ssid string in double quotation.
        /// </summary>
        /// <param name="ssid"> The ssid string </param>
        /// <returns>Removed quotations in ssid.</returns>
        public static string GetFormattedSSID(string ssid)
        {
            string finalSSID = ssid;
            if (!string.IsNullOrEmpty(ssid))
            {
                // Strips any number of leading and trailing double quotes, but none inside the
                // name.
                finalSSID = ssid.Trim('"');
            }
            return finalSSID;
        }

        /// <summary>
        /// Only the first SSID is checked for null or empty, so an empty first SSID never matches,
        /// even another empty one.
        /// </summary>
        public static bool IsSSIDMatching(string firstSSID, string secondSSID)
        {
            string finalSSidFirst = GetFormattedSSID(firstSSID);
            LogUtils.Log($"AppUtils::IsSSIDMatching firstSSID: {firstSSID} SecondSSID: {secondSSID}");
            return (!string.IsNullOrEmpty(finalSSidFirst)) && (finalSSidFirst.Equals(GetFormattedSSID(secondSSID)));
        }

        /// <summary>
        /// Binary gigabytes: 1073741824 bytes give 1.0.
        /// </summary>
        public static float GetValueInGigaBytes(long storageValue)
        {
            // ((bytesize/1024)/1024)/1024);
            return storageValue / 1024f / 1024f / 1024f;
        }

        /// <summary>
        /// Gets the description on enum
        /// </summary>
        /// <returns>The description string.</returns>
        /// <param name="en">Enum</param>
        public static string GetEnumDescription(this System.Enum en)
        {
            Type type = en.GetType();

            // Unnamed enum values, such as combined flags, find no member and fall back to
            // ToString.
            MemberInfo[] memInfo = type.GetMember(en.ToString());

            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

                if (attrs != null && attrs.Length > 0)
                {
                    return ((System.ComponentModel.DescriptionAttribute)attrs[0]).Description;
                }
            }
            return en.ToString();
        }

        /// <summary>
        /// Trims the file extension from the filename & returns filename only.
        /// </summary>
        /// <param name="filename"> name of the file. </param>
        /// <returns> updated file name. </returns>
        public static string TrimFileExtension(string filename)
        {
            string updatedFileName = filename;
            // Null gives 0, and a name that starts with its only dot such as ".log" also gives 0,
            // so both come back unchanged.
            int extensionIndex = filename?.LastIndexOf(".", StringComparison.Ordinal) ?? 0;
            if (extensionIndex > 0)
            {
                updatedFileName = filename?.Substring(0, extensionIndex);
            }
            return updatedFileName;
        }

        /// <summary>
        /// Checks the enabled status of VisualElement and updates it to false once for locking.
        /// </summary>
        /// <param name="visualElementObj"> Actual view. </param>
        /// <returns></returns>
        public static bool GetViewStatusAndLockOnce(object visualElementObj)
        {
            bool isEnabled = false;

            if (visualElementObj is VisualElement view)
            {
                isEnabled = view.IsEnabled;
                if (isEnabled)
                {
                    view.IsEnabled = false;
                }
            }
            return isEnabled;
        }

        /// <summary>
        /// Unlocks the VisualElement by setting its enabled status to true.
        /// </summary>
        /// <param name="visualElementObj"> Actual view. </param>
        public static void UnlockView(object visualElementObj)
        {
            if (visualElementObj is VisualElement view)
            {
                view.IsEnabled = true;
            }
        }

        /// <summary>
        /// Gets the application icon.
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationIcon()
        {
            if (Device.RuntimePlatform == Device.Android)
            {
                return "icon";
            }
            else
            {
                return "AppIcon";
            }
        }

        public static async Task OpenURI(Uri uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        }

        /// <summary>
        /// 1500000 points give 2 when rounded and 1 when truncated.
        /// </summary>
        public static int ConvertToMPts(double point, bool roundValue = true)
        {
            double n = (point / 1000000);
            if (roundValue)
                return RoundValue(n);
            return (int)n;
        }

        public static int ConvertToKPts(double point, bool roundValue = true)
        {
            double n = (point / 1000);
            if (roundValue)
                return RoundValue(n);
            return (int)n;
        }

        /// <summary>
        /// Performs a mid point rounding to a given value.
        /// </summary>
        /// <param name="value"></param>
        /// <returns>
        /// Rounds the provided value and returns the rounded value.
        /// For example, Input 12.3 gives 12, and 12.8 gives 13. 1.5 input gives 2.
        /// </returns>
        public static int RoundValue(double value)
        {
            // Halves round away from zero, so 2.5 gives 3 and -2.5 gives -3, not the banker's 2.
            return (int)Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Rounded results are whole millimetres: 0.0125 m gives 13.
        /// </summary>
        public static double ConvertMeterToMilliMeter(double value, bool roundValue = true)
        {
            double n = value * 1000;
            if (roundValue)
                return RoundValue(n);
            return n;
        }

        /// <summary>
        /// 1 m gives 3.28084 ft, or 3 when rounded.
        /// </summary>
        public static double ConvertMeterToFeet(double value, bool roundValue = true)
        {
            double n = value * 3.28084;
            if (roundValue)
                return RoundValue(n);
            return n;
        }

        /// <summary>
        /// Gets the app version with build number.
        /// This include major, minor, build and revision number.
        /// Ex: 2.17.17417 (2)
        /// </summary>
        /// <returns> The app version with build number string.</returns>
        public static string GetAppVersionWithBuildNumber()
        {
            return AppInfo.VersionString + " (" + AppInfo.BuildString + ")";
        }

        public static DateTime GetDateFromProjectName(string projectName)
        {
            DateTime projectDate = new DateTime();
            if(!string.IsNullOrEmpty(projectName))
            {
                const string dateFormat = "yyyy-MM-dd_HH-mm-ss";
                const string dateRegEx = "^\\d{1,4}-\\d{1,2}-\\d{1,2}_\\d{1,2}-\\d{1,2}-\\d{1,2}_";
                // Trimming the trailing "_" turns the pattern into one that also accepts names
                // with nothing after the seconds.
                Match match = Regex.Match(projectName, dateRegEx.TrimEnd(char.Parse("_")));

                //If a project date exists, match.Value would contain the date under consideration with yourRegEx as filter.
                if (match.Success)
                {
                    //Parse the corresponding match value string to DateTime veriable.
                    try
                    {
                        // The pattern allows one-digit parts such as "2021-1-5_...", which this
                        // exact format rejects; the error is logged and the default date kept.
                        projectDate = DateTime.ParseExact(match.Value, dateFormat, CultureInfo.InvariantCulture);
                    }
                    catch (Exception e)
                    {
                        LogUtils.Log("Exception while parsing project date. Exception:" + e);
                    }
                }
            }

            // The default DateTime (year 1, midnight) means no date was found.
            return projectDate;
        }

        public static string GetFormattedProjectName(string fullProjectName)
        {
            const string dateRegEx = "^\\d{1,4}-\\d{1,2}-\\d{1,2}_\\d{1,2}-\\d{1,2}-\\d{1,2}_";
            // Removes the leading date and its underscore, e.g. "2021-03-05_10-20-30_Site" gives
            // "Site".
            return RemovePatternFromString(fullProjectName, dateRegEx);
        }

        public static string RemoveProjectCountSuffix(string projectName)
        {
            // Removes only a numeric count at the very end, e.g. "Site(2)" gives "Site".
            return RemovePatternFromString(projectName, "\\(\\d+\\)$");
        }

        /// <summary>
        /// method removes the pattern provided as argument from the input string
        /// replaces with a empty string.
        /// </summary>
        /// <param name="inputString">The input string to which amendment needs to be done.</param>
        /// <param name="pattern">The pattern needs to be replaced.</param>
        /// <returns>Returns the amended string</returns>
        public static string RemovePatternFromString(string inputString, string pattern)
        {
            string finalResult = inputString;
            if(!string.IsNullOrEmpty(inputString))
            {
                // The input is trimmed before matching, so anchored patterns see the text without
                // outer whitespace.
                finalResult = Regex.Replace(inputString.Trim(), pattern, string.Empty);
            }
            return finalResult;
        }

        public static string GetQuoteEnclosedString(string inputString)
        {
            string finalString = inputString;
            if(!string.IsNullOrEmpty(inputString))
            {
                finalString = "\"" + inputString + "\"";
            }
            return finalString;
        }

        /// <summary>
        /// Checks if in scanner connect mode or standalone mode
        /// </summary>
        /// <returns>The scanner connect mode.</returns>
        public static bool IsScannerConnectMode()
        {
            // Unknown platform is treated as scanner mode, and so is a device where the preference
            // was never set.
            return DeviceInfo.Platform == DevicePlatform.Unknown || Preferences.Get("ConnectHardware", true);
        }

        public static float GetValueInMegaBytes(long storageValue)
        {
            // ((bytesize/1024)/1024);
            return storageValue / 1024f / 1024f;
        }

        public static Constant.Level GetBatteryChargeLevel(int batteryCharge)
        {
            Constant.Level chargeLevel = Constant.Level.Normal;
            if (batteryCharge <= 25)
            {
                // 10 or below is Critical, 11 to 25 is Warning, above 25 is Normal.
                chargeLevel = batteryCharge <= _singleDigitIdentifier ? Constant.Level.Critical : Constant.Level.Warning;
            }
            return chargeLevel;
        }

        public static string GetFormattedNumberOfPoints(int numberOfPoints, bool roundValue = true)
        {
            // Values below one million switch to thousands: with rounding 400000 gives "400" kilo
            // units, while 600000 rounds to 1 and shows "1" mega unit.
            int milliPointsValue = ConvertToMPts(numberOfPoints, roundValue);
            if (milliPointsValue <= 0)
            {
                return ConvertToKPts(numberOfPoints, roundValue) +
                         " " + AppResources.UnitKPts;
            }

            return milliPointsValue + " " + AppResources.UnitMPts;
        }

        public static string GetFormattedScanTime(TimeSpan scanTime)
        {
            string formattedScanTime = string.Empty;
            try
            {
                // Only the minutes and seconds parts are shown, so hours are dropped: 1 h 2 min 3
                // s gives "02:03".
                formattedScanTime = $"{scanTime.Minutes:D2}:{scanTime.Seconds:D2}";
            }
            catch(Exception e)
            {
                LogUtils.Log("Exception while formatting scan time. Exception:" + e);
            }
            return formattedScanTime;
        }

        public static string GetFormattedImageOverlapExtraTimeString(int extraScanTime)
        {
            string formattedString = string.Empty;
            if (extraScanTime > 0) 
            {
                try
                {
                    string minuteText = AppResources.MinuteText;
                    // The result starts with a space, e.g. 3 gives " (+3 " then the minute text
                    // and ")".
                    formattedString = string.Format("{0}+{1} {2}{3}", " (", extraScanTime, minuteText, ")");
                }
                catch (Exception e)
                {
                    LogUtils.Log("Exception while formatting image overlap extra scan time. Exception:" + e);
                }
            }
            return formattedString;
        }

        /// <summary>
        /// method removes the last component of version string.
        /// </summary>
        /// <param name="versionString">The version string needs to update.</param>
        /// <returns>final version string</returns>
        public static string GetVersionStrWithoutLastComponent(string versionString)
        {
            string finalResult = versionString ?? string.Empty;
            string leastVersionComponentDelim = ".";
            if (!string.IsNullOrEmpty(versionString))
            {
                try
                {
                    // A dot at index 0 or no dot at all leaves the string as it is; "2.17.1" gives
                    // "2.17".
                    int updatedVersionLastIndex = versionString.LastIndexOf(char.Parse(leastVersionComponentDelim));
                    if (updatedVersionLastIndex > 0)
                    {
                        finalResult = versionString.Substring(0, updatedVersionLastIndex);
                    }
                }
                catch (Exception e)
                {
                    LogUtils.Log("Exception while formatting the version string. Exception:" + e);
                }
            }
            return finalResult;
        }
    }
}
