/*
 * Holds the scanner's power and scan-state interfaces while a sensor is connected, turns their
 * events into the app's own power, error and scan-state events, and remembers the latest error and
 * battery level. RegisterDataSource attaches each handler once and only while connected.
 * UnregisterDataSource detaches them and clears the stored error and battery states, so a later
 * registration starts fresh. A battery event reaches subscribers only when its state differs from
 * the last state the app acknowledged.
 */
using privaro.Core;
using privaro.EventArguments;
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace privaro.Repository
{
    public class ScannerStatusRepo
    {
        private static ScannerStatusRepo _sharedInstance = null;
        private static object _sharedInstanceLock = new object();
        private IBrasatecPower _brasatecPower;
        private IBrasatecScanner _brasatecScanner;
        private Exception _recentScannerException;
        private BatteryState _batteryCurrentState;
        /// <summary>
        /// Last battery state the app confirmed through UpdateCurrentBatteryStateAcknowledged; it
        /// is compared with _batteryCurrentState to decide whether OnPowerValueChanged fires.
        /// </summary>
        private BatteryState _acknowledgedBatteryState;
        /// <summary>
        /// Written by the power handler here and also by the hardware details repository whenever
        /// it reads the power source.
        /// </summary>
        public int LastUpdatedBatteryLevel;

        public event NotifyPowerValue OnPowerValueChanged;
        public event NotifyInternalError OnInternalErrorOccured;
        public event NotifyScannerStateChange OnScannerStateChange;

        public static ScannerStatusRepo SharedInstance
        {
            get
            {
                if (_sharedInstance == null)
                {
                    lock (_sharedInstanceLock)
                    {
                        if (_sharedInstance == null)
                        {
                            _sharedInstance = new ScannerStatusRepo();
                        }
                    }
                }
                return _sharedInstance;
            }
        }

        private ScannerStatusRepo()
        {
        }

        public void RegisterDataSource()
        {
            // Shares the singleton lock with instance creation and with UnregisterDataSource, so
            // register and unregister never run at the same time.
            lock (_sharedInstanceLock)
            {
                //Intention is to register only when Sensor is connected.
                if (Core.SensorController.Instance.IsConnectedToScanner)
                {
                    if (_brasatecPower == null)
                    {
                        _brasatecPower = Core.SensorController.Instance.Sensor.GetInterface<IBrasatecPower>();
                        _brasatecPower.CurrentPowerSourceChanged += OnScannerPowerSourceChanged;
                        // Error handler is attached together with the power interface, so it is
                        // also attached only once while _brasatecPower is set.
                        Core.SensorController.Instance.Sensor.ErrorOccurred += OnScannerInternalErrorOccurred;
                    }
                    if (_brasatecScanner == null)
                    {
                        _brasatecScanner = Core.SensorController.Instance.Sensor.GetInterface<IBrasatecScanner>();
                        _brasatecScanner.ScanStateChanged += OnScannerStateChanged;
                    }
                }
            }
        }

        public void UnregisterDataSource()
        {
            lock (_sharedInstanceLock)
            {
                if (_brasatecPower != null)
                {
                    _brasatecPower.CurrentPowerSourceChanged -= OnScannerPowerSourceChanged;
                    _brasatecPower = null;
                }
                if (_brasatecScanner != null)
                {
                    _brasatecScanner.ScanStateChanged -= OnScannerStateChanged;
                    _brasatecScanner = null;
                }
                // The error handler is detached whenever a sensor exists, even if registration
                // never happened; removing a handler that was never added has no effect.
                if (Core.SensorController.Instance.Sensor != null)
                {
                    Core.SensorController.Instance.Sensor.ErrorOccurred -= OnScannerInternalErrorOccurred;
                }
                FlushScannerInitialError();
                // Both states are reset to the default. After reconnecting, a first battery report
                // whose state equals that default raises no event.
                _acknowledgedBatteryState = default(BatteryState);
                _batteryCurrentState = default(BatteryState);
            }
        }

        public void FlushScannerInitialError()
        {
            _recentScannerException = null;
        }

        public Exception GetRecentException()
        {
            return _recentScannerException;
        }

        /// <summary>
        /// After this call, further reports with the same battery state stay silent until the state
        /// changes again, even if the level changes.
        /// </summary>
        public void UpdateCurrentBatteryStateAcknowledged()
        {
            _acknowledgedBatteryState = _batteryCurrentState;
        }

        private void OnScannerInternalErrorOccurred(object sender, SensorErrorEventArgs sensorError)
        {
            Utility.LogUtils.Log("ScannerStatusRepo: Scanner internal error reported!");

            // Only errors that carry an exception are stored and forwarded. The stored exception
            // stays available through GetRecentException until FlushScannerInitialError or
            // UnregisterDataSource clears it.
            if (sensorError?.Exception != null)
            {
                _recentScannerException = sensorError.Exception;
                OnInternalErrorOccured?.Invoke(sensorError?.Exception);
            }
            else
            {
                Utility.LogUtils.Log("ScannerStatusRepo: Scanner internal error without exception");
            }
        }

        private void OnScannerPowerSourceChanged(object sender, PowerSourceEventArgs powerSourceEventArgs)
        {
            if (powerSourceEventArgs?.PowerSource != null &&
                powerSourceEventArgs.PowerSource is IInternalBattery battery)
            {
                // State and level are recorded on every battery report, even when no event is
                // raised. Example: with state A acknowledged, a report with state B raises the
                // event; after B is acknowledged, another B report at a lower level only updates
                // LastUpdatedBatteryLevel.
                _batteryCurrentState = battery.State;
                LastUpdatedBatteryLevel = battery.Level;
                if (_batteryCurrentState != _acknowledgedBatteryState)
                {
                    OnPowerValueChanged?.Invoke(new PowerSourceValues(isBattery: true, level: battery.Level, batteryState: battery.State));
                }
            }
            else
            {
                Utility.LogUtils.Log("ScannerStatusRepo: Power source info not available");
            }
        }

        private void OnScannerStateChanged(object sender, ScanStateChangeEventArgs scanStateChangeEventArgs)
        {
            if (scanStateChangeEventArgs != null)
            {
                Utility.LogUtils.Log("ScannerStatusRepo: OnScannerStateChanged. New State:" + scanStateChangeEventArgs.State.ToString());
                OnScannerStateChange?.Invoke(scanStateChangeEventArgs.State);
            }
        }

        public ScanState GetCurrentScanState()
        {
            // Falls back to the enum default when the scanner interface has not been registered or
            // has been released.
            return _brasatecScanner?.ScanningState ?? default(ScanState);
        }
    }
}
