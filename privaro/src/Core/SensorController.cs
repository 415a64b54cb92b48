/*
 * Holds the one connected scanner sensor and passes its connection changes to the rest of the app.
 * RegisterForSensorChanges adopts the first sensor it is given. It forwards that sensor's
 * connection state through ConnectionStateChanged and sends a DisconnectCompleted message on
 * disconnect. An UNLOAD message from TPSDKConnectionRepo detaches both. The class also converts
 * power sources into battery values and switches scanner status reporting on and off through
 * ScannerStatusUseCase.
 */
using System;
using Xamarin.Forms;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Power;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Repository;

namespace privaro.Core
{
    public sealed class SensorController
    {
        private static readonly Lazy<SensorController> lazySensorController =
                    new Lazy<SensorController>(() => new SensorController());

        public event EventHandler<ConnectionState> ConnectionStateChanged;

        private bool _isStatusReportingEnabled;
        /// <summary>
        /// Last battery level read from an internal battery. ExtractPowerSource reuses it for
        /// non-battery sources, so it stays 0 until a battery reading arrives.
        /// </summary>
        private int Level;
        private ScannerStatusUseCase _scannerStatusUseCase;

        public ISensor Sensor
        {
            get;
            set;
        }

        public static SensorController Instance => lazySensorController.Value;

        /// <summary>
        /// False both when there is no sensor and for any state other than Connected.
        /// </summary>
        public bool IsConnectedToScanner =>
             (Sensor != null) && (Sensor.ConnectionState == ConnectionState.Connected);

        private object _statusAccessLock = new object();

        private SensorController()
        {
            _scannerStatusUseCase = new ScannerStatusUseCase();
        }

        public void RegisterForSensorChanges(ISensor sensor)
        {
            // Only the first sensor is adopted. While Sensor is set, later calls leave Sensor and
            // its subscriptions unchanged.
            if (Sensor == null)
            {
                Sensor = sensor;
                Sensor.ConnectionStateChanged +=
                    SensorOnConnectionStateChangedInternal;

                MessagingCenter.Subscribe<TPSDKConnectionRepo, string>(this,
                    "UNLOAD", (sender, arg) =>
                     {
                         UnloadInterfaces();
                     });
            }
        }

        /// <summary>
        /// A non-battery source yields no battery, an Unknown state and the stored Level.
        /// </summary>
        public PowerSourceValues ExtractPowerSource(IPowerSource powerSource)
        {
            var isBatteryPowerAvailable = false;
            var powerState = BatteryState.Unknown;
            if (powerSource is IInternalBattery internalBattery)
            {
                Level = internalBattery.Level;
                isBatteryPowerAvailable = true;
                powerState = internalBattery.State;
            }

            return new PowerSourceValues(isBatteryPowerAvailable, Level, powerState);
        }

        public void EnableStatusReporting()
        {
            lock (_statusAccessLock)
            {
                // Idempotent under the lock, so repeated enable calls reach the use case only
                // once. DisableStatusReporting works the same way.
                if (!_isStatusReportingEnabled)
                {
                    _isStatusReportingEnabled = true;
                    _scannerStatusUseCase.EnableStatusReporting();
                }
            }
        }

        public void DisableStatusReporting()
        {
            lock (_statusAccessLock)
            {
                if (_isStatusReportingEnabled)
                {
                    _scannerStatusUseCase.DisableStatusReporting();
                    _isStatusReportingEnabled = false;
                }
            }
        }

        private void UnloadInterfaces()
        {
            // Detaches from the sensor and from the UNLOAD message; Sensor itself stays assigned.
            if (Sensor != null)
            {
                Sensor.ConnectionStateChanged -= SensorOnConnectionStateChangedInternal;
            }

            MessagingCenter.Unsubscribe<TPSDKConnectionRepo, string>(this, "UNLOAD");
        }

        private void SensorOnConnectionStateChangedInternal(object sender,
                                                            ConnectionStateChangedEventArgs connectionStateChangedEventArgs)
        {
            // Every state is forwarded first. Disconnected also broadcasts DisconnectCompleted,
            // with the state name as the argument.
            ConnectionStateChanged?.Invoke(
                sender, connectionStateChangedEventArgs.ConnectionState);

            if (connectionStateChangedEventArgs.ConnectionState == ConnectionState.Disconnected)
            {
                MessagingCenter.Send<SensorController, string>(
                    this, "DisconnectCompleted",
                    connectionStateChangedEventArgs.ConnectionState.ToString());
            }
        }
    }
}
