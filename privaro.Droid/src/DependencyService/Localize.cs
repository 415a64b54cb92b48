/*
 * Turns the default Java locale, such as "en_US", into a .NET culture name such as "en-US" by
 * swapping the underscore for a hyphen. Any Chinese locale becomes the fixed name "zh-CHS", and a
 * name that .NET rejects falls back to English.
 */
using System.Globalization;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.Localize))]

namespace privaro.Droid.DependencyService
{
    public class Localize : privaro.Interfaces.ILocalize
    {
        const string Underscore = "_";
        const string Hyphen = "-";

        public System.Globalization.CultureInfo GetCurrentCultureInfo()
        {
            var netLanguage = Java.Util.Locale.Default.ToString().Replace(Underscore, Hyphen);

            try
            {
                // Android doesn't know  about Chinese (Zh), but iOS does
                if (netLanguage.StartsWith("zh"))
                {
                    netLanguage = "zh-CHS";
                }

                return new System.Globalization.CultureInfo(netLanguage);
            }
            catch (System.Exception ex)
            {
                // Just use english
                return new CultureInfo("en");
            }
        }
    }
}
