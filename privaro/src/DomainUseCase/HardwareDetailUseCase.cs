/*
 * Passes scanner hardware queries (battery, firmware, name, serial, sensor version, storage, SD
 * card, diagnostics) to a repository created in the constructor, and returns 0, null, false or a
 * default status when that repository field is null. Storage level classification combines a
 * caller-supplied available size with the current scan size from a separate scan-settings use
 * case. Firmware compatibility parses the firmware string as a System.Version and compares it with
 * a minimum version constant, and yields false whenever parsing fails.
 */
using System;
using privaro.Constants;
using privaro.EventArguments;
using privaro.Repository;
using privaro.Utility;

namespace privaro.DomainUseCase
{
    public class HardwareDetailUseCase {
        private readonly IHardwareDetailsRepo _hardwareDetailsRepo;

        /// <summary>
        /// Only GetStorageLevel uses this, to read the current scan size.
        /// </summary>
        private readonly ScanSettingsUseCase _scanSettingsUseCase = new ScanSettingsUseCase();

        public HardwareDetailUseCase() {
            _hardwareDetailsRepo = new TPSDKHardwareDetailsRepo();
        }

        public virtual int GetScannerBattery() {
            int scannerBattery = 0;

            // The power-source values are fetched once for the null check and again to read Level;
            // 0 is returned when either the repository or the values are missing.
            if (_hardwareDetailsRepo != null && _hardwareDetailsRepo.GetCurrentPowerSourceValues() != null)
            {
                scannerBattery = _hardwareDetailsRepo.GetCurrentPowerSourceValues().Level;
            }

            return scannerBattery;
        }

        public string GetScannerFirmware() {
            return _hardwareDetailsRepo?.GetScannerFirmware();
        }

        public virtual string GetScannerName()
        {
            return _hardwareDetailsRepo?.GetScannerName();
        }

        public virtual string GetScannerSerialNumber()
        {
            return _hardwareDetailsRepo?.GetScannerSerialNumber();
        }

        public virtual string GetTPSDKSensorVersion()
        {
            return _hardwareDetailsRepo?.GetTPSDKSensorVersion();
        }

        public virtual long GetTotalScannerStorage()
        {
            long totalStorageSize = 0;

            if (_hardwareDetailsRepo != null)
            {
                totalStorageSize = _hardwareDetailsRepo.GetTotalScannerStorage();
            }

            return totalStorageSize;
        }

        public virtual long GetAvailableScannerStorage()
        {
            long availableStorageSize = 0;

            if (_hardwareDetailsRepo != null)
            {
                availableStorageSize = _hardwareDetailsRepo.GetAvailableScannerStorage();
            }

            return availableStorageSize;
        }

        public virtual bool IsSDCardAvailable()
        {
            return _hardwareDetailsRepo?.IsSDCardAvailable() ?? false;
        }

        public virtual bool IsSDCardLocked()
        {
            return _hardwareDetailsRepo?.IsSDCardLocked() ?? false;
        }

        public virtual bool GetDiagnosticsSettingsStatusForCommand(uint commandID)
        {
            return _hardwareDetailsRepo?.GetDiagnosticsSettingsStatusForCommand(commandID) ?? false;
        }

        public virtual ScannerEventStatus SetDiagnosticsSettingsStatusForCommand(bool enableStatus,
            uint commandID)
        {
            return _hardwareDetailsRepo?.SetDiagnosticsSettingsStatusForCommand(enableStatus,
                commandID) ?? default(ScannerEventStatus);
        }

        /// <summary>
        /// Storage is Normal at 850 or more. Below that it is Critical when it cannot hold the current
        /// scan size plus a margin of 50, otherwise Warning. With a scan size of 400, available 420
        /// is Critical and 500 is Warning.
        /// </summary>
        public virtual Constant.Level GetStorageLevel(double availableStorageSize)
        {
            Constant.Level storageLevel = Constant.Level.Normal;
            double totalSizeOfCurrentScanSize;

            // The scan size is only queried below the threshold, so a Normal result never calls
            // into the scan-settings use case.
            if (availableStorageSize < 850)
            {
                totalSizeOfCurrentScanSize = _scanSettingsUseCase.GetCurrentScanSize();

                storageLevel = availableStorageSize < (totalSizeOfCurrentScanSize + 50) ? Constant.Level.Critical : Constant.Level.Warning;
            }

            return storageLevel;
        }

        public virtual  bool IsScannerFirmwareCompatible()
        {
            bool isScannerFirmwareCompatible = false;
            var scannerFirmware = GetScannerFirmware();

            // Strings without a dot, such as "12", are rejected before parsing because
            // System.Version needs at least a major and a minor part; "3.2.1" passes and is
            // parsed.
            if (!string.IsNullOrEmpty(scannerFirmware) && scannerFirmware.Contains("."))
            {
                try
                {
                    var FWVersion = new Version(scannerFirmware);
                    var minimumFWVersion = new Version(Constant.CompatibleFirmwareMinVersion);

                    // Parts are compared numerically in order, so 3.10 is newer than 3.9, and a
                    // shorter version such as 3.2 ranks below 3.2.0; being equal to the minimum
                    // counts as compatible.
                    isScannerFirmwareCompatible = FWVersion.CompareTo(minimumFWVersion) >= 0;
                }
                catch (Exception e)
                {
                    // Non-numeric or negative parts in either string make the Version constructor
                    // throw; the exception is logged and the method returns false.
                    LogUtils.Log("HardwareDetailUseCase::IsScannerFirmwareCompatible:: Exception occured while checking the version. " + e);
                }
            }
            return isScannerFirmwareCompatible;
        }
    }
}
