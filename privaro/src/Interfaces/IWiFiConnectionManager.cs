/*
 * Declares the platform Wi-Fi manager: joining a network by SSID and password with the result
 * reported through a callback, registering and unregistering a receiver for connection changes
 * raised through ConnectivityChanged, and reading the SSID, signal strength and Wi-Fi state.
 */
using Xamarin.Essentials;

namespace privaro.Interfaces
{
    public delegate void ConnectionStatusCallback(bool status);
    public delegate void ConnectivityChangedEventHandler(object sender, privaro.EventArguments.ConnectionChangeEventArgs e);

    public interface IWiFiConnectionManager
    {
        event ConnectivityChangedEventHandler ConnectivityChanged;

        /// <summary>
        /// Callers that omit timeout get the default of 40000.
        /// </summary>
        void ConnectToWiFiNetwork(string ssid, string password, ConnectionStatusCallback connectionStatusCallback,
                                    double timeout = 40000d);

        void UnRegisterConnectionReceiver();

        void RegisterConnectionReceiver();

        int GetConnectedWiFiSignalStrength();

        string GetCurrentWiFiSSID();

        bool IsDeviceWiFiEnabled();

        void EnableWiFiNetworks();
    }
}
