// Stands in for the SDK core's connection types (Brimeto.Brasatec.Connection) and the driver-side connection parameters.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.Connection
{
    public enum ConnectionState
    {
        Disconnected,

        Connected,

        ConnectionLost,

        // Other name of Connected, as the app uses it.
        ACTIVE = Connected
    }

    /// <summary>
    /// How the instrument is reached: the real scanner over Wi-Fi or a simulator over TCP/IP.
    /// </summary>
    public enum ConnectionType
    {
        Tornado,

        Simulator
    }

    public enum ConnectionParameterType
    {
        TcpIp,

        Wifi
    }

    /// <summary>
    /// One setting of a connection, created by <see cref="ISensor.CreateConnectionParameter"/>.
    /// </summary>
    public interface IConnectionParameter
    {
    }

    public interface IConnectionParameterIPSettings : IConnectionParameter
    {
        string Host { get; set; }

        int Port { get; set; }
    }

    public interface IConnectionParameterWifiSettings : IConnectionParameter
    {
    }

    /// <summary>
    /// What <see cref="ISensor.BeginConnect"/> connects with.
    /// </summary>
    public class ConnectionSettings
    {
        public ConnectionSettings(ConnectionType type, IConnectionParameter parameter)
            : this(type, new[] { parameter })
        {
        }

        public ConnectionSettings(ConnectionType type, IEnumerable<IConnectionParameter> parameters)
        {
            Type = type;
            Parameters = parameters;
        }

        public ConnectionType Type { get; private set; }

        public IEnumerable<IConnectionParameter> Parameters { get; private set; }
    }

    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState connectionState)
        {
            ConnectionState = connectionState;
        }

        public ConnectionState ConnectionState { get; private set; }
    }
}

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Address of an instrument reached over TCP/IP.
    /// </summary>
    public class ConnectionParameterIPSettings : IConnectionParameterIPSettings
    {
        public string Host { get; set; }

        public int Port { get; set; }
    }

    /// <summary>
    /// An instrument reached over its own Wi-Fi.
    /// </summary>
    public class ConnectionParameterWifiSettings : IConnectionParameterWifiSettings
    {
    }
}
