/*
 * Passes Wi-Fi queries and connection requests to one shared repository. Connecting always sends
 * the scanner Wi-Fi password that is fetched from that same repository.
 */
using privaro.Interfaces;
using privaro.Repository;

namespace privaro.DomainUseCase
{
    public class WiFiConnectionUseCase
    {
        private readonly IWiFiConnectionRepo _wifiConnectionRepo = WiFiConnectionRepo.SharedInstance;

        public string GetScannerWiFiPassword()
        {
            return _wifiConnectionRepo.GetScannerWiFiPassword();
        }

        public int GetConnectedWiFiSignalStrength()
        {
            // Returns 0 when the repository field or its result is null.
            return _wifiConnectionRepo?.GetConnectedWiFiSignalStrength() ?? 0;
        }

        public void ConnectToWiFiNetwork(string ssid, ConnectionStatusCallback connectionStatusCallback)
        {
            _wifiConnectionRepo.ConnectToWiFiNetwork(ssid, GetScannerWiFiPassword(), connectionStatusCallback);
        }

        public string GetCurrentWiFiSSID()
        {
            // Returns an empty string, never null, when the repository or the SSID it reports is
            // null.
            return _wifiConnectionRepo?.GetCurrentWiFiSSID() ?? string.Empty;
        }
    }
}
