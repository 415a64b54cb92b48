/*
 * Reads hardware facts from the sensor: name, firmware and serial number through the properties
 * interface, battery through the power interface, and SD card capacity and permission through the
 * file interface. It also reads and writes diagnostics flags as single bytes. The getters return
 * an empty string, zero, false or null when the sensor or the data is missing. Reading power also
 * updates the battery level on the shared status repository.
 */
using privaro.EventArguments;
using privaro.Utility;
using System;
using System.Diagnostics;
using System.IO;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace privaro.Repository
{
    public class TPSDKHardwareDetailsRepo : IHardwareDetailsRepo
    {
        private readonly ISensor _sensor;
        private readonly IBrasatecSensorProperties _brasatecSensorProperties;

        public TPSDKHardwareDetailsRepo()
        {
            _sensor = Core.SensorController.Instance.Sensor;
            // Properties are fetched only if the sensor is connected at construction and are not
            // fetched again, so an instance built earlier returns empty strings for name, firmware
            // and serial number.
            if (_sensor != null && _sensor.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Connected)
            {
                _brasatecSensorProperties = _sensor.GetInterface<IBrasatecSensorProperties>();
            }
            // The handler only removes this subscription, so listening ends after the first
            // matching UNLOAD message.
            MessagingCenter.Subscribe<TPSDKConnectionRepo, string>(this, "UNLOAD", (sender, arg) => { UnloadInterfaces(); });
        }

        public int GetScannerBattery()
        {
            return GetCurrentPowerSourceValues()?.Level ?? 0;
        }

        public string GetScannerFirmware()
        {
            return _brasatecSensorProperties?.GetProperty<ISensorFirmwareProperty>()?.Value ?? String.Empty;
        }

        public string GetScannerName()
        {
            return _brasatecSensorProperties?.GetProperty<ISensorNameProperty>()?.Value ?? String.Empty;
        }

        public string GetScannerSerialNumber()
        {
            return _brasatecSensorProperties?.GetProperty<ISensorSerialNumberProperty>()?.Value ?? String.Empty;
        }

        public string GetTPSDKSensorVersion()
        {
            // Uses the file version of the assembly that defines ISensor. When that location is
            // not an existing file, it returns a fixed version string instead.
            string filename = typeof(ISensor).Assembly.Location;
            if (!File.Exists(filename))
            {
                return "2020.2.122.21997";
            }

            FileVersionInfo info = FileVersionInfo.GetVersionInfo(filename);
            return info.FileVersion;
        }

        public long GetTotalScannerStorage()
        {
            // The reported total size is cast to long; a missing sensor or missing file system
            // information gives 0.
            return (long)(_sensor?.GetInterface<IBrasatecInstrumentFiles>().FileSystemInformation?.TotalSize ?? 0);
        }

        public long GetAvailableScannerStorage()
        {
            return (long)(_sensor?.GetInterface<IBrasatecInstrumentFiles>().FileSystemInformation?.AvailableFreeSpace ?? 0);
        }

        public bool IsSDCardAvailable()
        {
            // Counts the card as present if either the total size or the free space is non-zero.
            // Example: total 0 and free 0 give false; total 0 and free 5 give true.
            return (_sensor?.GetInterface<IBrasatecInstrumentFiles>()?.FileSystemInformation?.TotalSize ?? 0) != 0 ||
                (_sensor?.GetInterface<IBrasatecInstrumentFiles>()?.FileSystemInformation?.AvailableFreeSpace ?? 0) != 0;
        }

        public bool IsSDCardLocked()
        {
            // With a missing sensor or missing file system information, null is compared to
            // ReadOnly, which is false, so only a reported read-only permission counts as locked.
            return _sensor?.GetInterface<IBrasatecInstrumentFiles>()?.FileSystemInformation?.Permission ==
                FileSystemPermission.ReadOnly;
        }

        public PowerSourceValues GetCurrentPowerSourceValues()
        {
            PowerSourceValues returnValues = null;
            if (_sensor != null && _sensor.ConnectionState == Brimeto.Brasatec.Connection.ConnectionState.Connected)
            {
                var powerSource = _sensor?.GetInterface<IBrasatecPower>();
                returnValues = Core.SensorController.Instance.ExtractPowerSource(powerSource?.CurrentPowerSource);
                // Overwrites the shared ScannerStatusRepo battery level, setting it to 0 when no
                // values could be extracted.
                Repository.ScannerStatusRepo.SharedInstance.LastUpdatedBatteryLevel = returnValues?.Level ?? 0;
            }
            return returnValues;
        }

        private void UnloadInterfaces()
        {
            MessagingCenter.Unsubscribe<TPSDKConnectionRepo, string>(this, "UNLOAD");
        }

        /// <summary>
        /// Acquiring  the value of the diagnostics command in the form of Boolean data type.
        /// </summary>
        /// <param name="commandId">Unsigned int value of the diagnostic command to which its value havent to be queried</param>
        /// <returns>Boolean value of the queried diagnostics command</returns>
        public virtual bool GetDiagnosticsSettingsStatusForCommand(uint commandId)
        {
            bool enabledStatus = false;
            try
            {
                // When not connected, no command is sent and the result stays false.
                if (Core.SensorController.Instance.IsConnectedToScanner)
                {
                    byte[] userCommandResult = _sensor?.GetInterface<IBrasatecDiagnostics>().SendGetCommand(commandId, null, 0);
                    // Only the first byte is read, and any non-zero value means true. A null reply
                    // makes BitConverter throw, which the catch turns into false.
                    enabledStatus = BitConverter.ToBoolean(userCommandResult, 0);
                }
            }
            catch (Exception ex)
            {
                LogUtils.Log("GetAppliedDiagnosticsCommand Exception: " + ex.ToString());
            }
            return enabledStatus;
        }

        /// <summary>
        /// Applying the samrtphone's diagnostics setting value to scanner
        /// </summary>
        /// <param name="isEnabledStatus">Boolean value to be applied in form of byte array</param>
        /// <param name="commandId">Unsigned int value of the diagnostic command to which its data havent to be applied to.</param>
        /// <returns>Returns whether the scandiag command has been applied or not </returns>
        public virtual ScannerEventStatus SetDiagnosticsSettingsStatusForCommand(bool isEnabledStatus, uint commandId)
        {
            ScannerEventStatus scannerEventStatus;
            scannerEventStatus = new ScannerEventStatus();
            try
            {
                if (Core.SensorController.Instance.IsConnectedToScanner)
                {
                    // BitConverter encodes the bool as one byte, 1 or 0. Status stays false and
                    // message null when not connected; when sending fails, the exception message
                    // is kept.
                    _sensor?.GetInterface<IBrasatecDiagnostics>().SendSetCommand(commandId, BitConverter.GetBytes(isEnabledStatus), 0);
                    scannerEventStatus.status = true;
                }
            }
            catch (Exception ex)
            {
                scannerEventStatus.message = ex.Message;
                LogUtils.Log("SetAppliedDiagnosticsCommand Exception: " + ex.ToString());
            }
            return scannerEventStatus;
        }
    }
}
