/*
 * Declares the platform hook that reports the device's current culture for localization.
 */
using System.Globalization;

namespace privaro.Interfaces
{
    public interface ILocalize
    {
        CultureInfo GetCurrentCultureInfo();
    }
}
