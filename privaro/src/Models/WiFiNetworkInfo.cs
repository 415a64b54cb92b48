/*
 * Value-type record of a Wi-Fi network's name, signal strength and connection state.
 */
namespace privaro.Models
{
    public struct WiFiNetworkInfo
    {
        public string NetworkName { get; set; }
        public int SignalStrength { get; set; }
        public bool IsConnected { get; set; }
    }
}
