/*
 * Declares platform services for opening Wi-Fi and location settings, reading the top safe area
 * and country code, and checking or requesting network and phone permissions.
 */
using System.Threading.Tasks;

namespace privaro.Interfaces
{
    public interface IDeviceSettingsHelper
    {
        void OpenWiFiSettings();
        int GetDeviceTopSafeArea();
        bool IsWiFiSSIDConnectSupported();
        Task<string> GetCountryCodeAsync();
        bool IsLocationServiceEnabled();
        void OpenLocationSettings();
        bool IsReadPhoneStatePermissionRequired();
        Task<bool> RequestLocalNetworkAccessPermission();
    }
}
