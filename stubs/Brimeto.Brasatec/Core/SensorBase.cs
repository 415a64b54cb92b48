// Stands in for the SDK core's SensorBase, the base of a driver's sensor.
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// Base of the sensor a driver creates: connection state and events, connection parameters, the
    /// Begin/End connection calls and the interfaces the sensor offers. A driver's sensor connects
    /// in <see cref="Connect"/> and <see cref="Disconnect"/> and adds its interfaces with
    /// <see cref="AddInterface{T}"/>. Interface implementations use the sensor as the sender of
    /// their events.
    /// </summary>
    public abstract class SensorBase : ISensor
    {
        private readonly Dictionary<Type, object> _interfaces = new Dictionary<Type, object>();
        private ConnectionState _connectionState;

        public event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        public event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Handlers run only on a real change, after the new state is stored.
        /// </summary>
        public ConnectionState ConnectionState
        {
            get { return _connectionState; }
            protected set
            {
                if (value == _connectionState)
                    return;
                _connectionState = value;
                var connectionStateChanged = ConnectionStateChanged;
                if (connectionStateChanged != null)
                    connectionStateChanged(this, new ConnectionStateChangedEventArgs(value));
            }
        }

        public T GetInterface<T>()
        {
            object implementation;
            return _interfaces.TryGetValue(typeof(T), out implementation) ? (T)implementation : default(T);
        }

        public IConnectionParameter CreateConnectionParameter(ConnectionParameterType type)
        {
            switch (type)
            {
                case ConnectionParameterType.TcpIp:
                    return new ConnectionParameterIPSettings();
                case ConnectionParameterType.Wifi:
                    return new ConnectionParameterWifiSettings();
                default:
                    throw new NotSupportedModeException(string.Format("Connection parameter type {0} not supported", type));
            }
        }

        public IAsyncResult BeginConnect(ConnectionSettings settings, AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(Connect, settings, callback, null);
        }

        public void EndConnect(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public IAsyncResult BeginDisconnect(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(Disconnect, callback, null);
        }

        /// <summary>
        /// Connects to the instrument; throws when it can't.
        /// </summary>
        protected abstract void Connect(ConnectionSettings settings);

        protected abstract void Disconnect();

        /// <summary>
        /// Offers <paramref name="implementation"/> as the sensor's interface <typeparamref name="T"/>.
        /// </summary>
        protected void AddInterface<T>(T implementation)
        {
            _interfaces[typeof(T)] = implementation;
        }

        /// <summary>
        /// Reports an error that happened outside of a call.
        /// </summary>
        protected void OnErrorOccurred(Exception exception)
        {
            var errorOccurred = ErrorOccurred;
            if (errorOccurred != null)
                errorOccurred(this, new SensorErrorEventArgs(exception));
        }
    }
}
