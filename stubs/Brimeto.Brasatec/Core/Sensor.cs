// Stands in for the SDK core's sensor and driver contracts: ISensor, IBrasatecInterfaceProvider, SensorErrorEventArgs, IApplicationLicense, IDriverInformation, SensorDriverAttribute.
using System;
using Brimeto.Brasatec.Connection;

namespace Brimeto.Brasatec
{
    /// <summary>
    /// Gives the interfaces (scanner, power, files, ...) an instrument offers.
    /// </summary>
    public interface IBrasatecInterfaceProvider
    {
        /// <summary>
        /// The implementation of interface <typeparamref name="T"/>, or null when the instrument
        /// doesn't offer it.
        /// </summary>
        T GetInterface<T>();
    }

    /// <summary>
    /// An instrument, created by a driver: connection and the interfaces it offers.
    /// </summary>
    public interface ISensor : IBrasatecInterfaceProvider
    {
        event EventHandler<ConnectionStateChangedEventArgs> ConnectionStateChanged;

        event EventHandler<SensorErrorEventArgs> ErrorOccurred;

        ConnectionState ConnectionState { get; }

        IConnectionParameter CreateConnectionParameter(ConnectionParameterType type);

        IAsyncResult BeginConnect(ConnectionSettings settings, AsyncCallback callback);

        void EndConnect(IAsyncResult asyncResult);

        IAsyncResult BeginDisconnect(AsyncCallback callback);
    }

    /// <summary>
    /// An error the instrument reports outside of a call.
    /// </summary>
    public class SensorErrorEventArgs : EventArgs
    {
        public SensorErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>
    /// The licence a driver is created with.
    /// </summary>
    public interface IApplicationLicense
    {
    }

    /// <summary>
    /// Identity of a driver.
    /// </summary>
    public interface IDriverInformation
    {
    }

    /// <summary>
    /// Marks a driver class and names its <see cref="IDriverInformation"/> type, so a loader can find
    /// drivers without creating them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class SensorDriverAttribute : Attribute
    {
        public SensorDriverAttribute(Type driverInformationType)
        {
        }
    }
}
