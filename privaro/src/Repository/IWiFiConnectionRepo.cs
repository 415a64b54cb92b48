/*
 * Declares Wi-Fi access for the app: the scanner Wi-Fi password, joining a network with an
 * optional callback, adding and removing a connectivity change handler, and reading the SSID,
 * signal strength and Wi-Fi state. Register and unregister each take the handler to add or remove.
 */
using privaro.Constants;
using privaro.EventArguments;
using privaro.Interfaces;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Repository
{
    public interface IWiFiConnectionRepo
    {
        int GetConnectedWiFiSignalStrength();

        string GetScannerWiFiPassword();

        void ConnectToWiFiNetwork(string ssid, string password, ConnectionStatusCallback connectionStatusCallback = null);

        void RegisterForConnectionChangeUpdates(ConnectivityChangedEventHandler networkChangeCallback);

        void UnRegisterFromConnectionChangeUpdates(ConnectivityChangedEventHandler networkChangeCallback);

        string GetCurrentWiFiSSID();

        bool IsWiFiEnabled();

        void EnableWiFiNetworks();
    }
}
