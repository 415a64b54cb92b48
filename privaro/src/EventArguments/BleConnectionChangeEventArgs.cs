using System;

namespace privaro.EventArguments
{
    /// <summary>
    /// This class is a child class of <see cref="EventArgs"/> which holds the network SSID
    /// </summary>
    public class ConnectionChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Only the network SSID is carried; it may be null.
        /// </summary>
        public string Ssid;

        public ConnectionChangeEventArgs(string ssid)
        {
            Ssid = ssid;
        }
    }
}
