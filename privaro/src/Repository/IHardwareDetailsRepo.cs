/*
 * Declares reads of scanner identity, firmware, sensor version, total and available storage as
 * long values, power source and SD card state, plus getting or setting a diagnostics flag per
 * numeric command id; setting returns a ScannerEventStatus with the outcome.
 */
using privaro.EventArguments;

namespace privaro.Repository
{
    public interface IHardwareDetailsRepo
    {
        string GetScannerFirmware();
        string GetScannerName();
        string GetScannerSerialNumber();
        string GetTPSDKSensorVersion();
        long GetTotalScannerStorage();
        long GetAvailableScannerStorage();
        PowerSourceValues GetCurrentPowerSourceValues();
        bool IsSDCardAvailable();
        bool IsSDCardLocked();
        bool GetDiagnosticsSettingsStatusForCommand(uint commandId);
        ScannerEventStatus SetDiagnosticsSettingsStatusForCommand(bool enableStatus, uint commandId);
    }
}
