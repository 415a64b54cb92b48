using System;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Power;
using privaro.Constants;
using privaro.DomainUseCase;
using privaro.EventArguments;
using privaro.Repository;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class StatusTests
    {
        private readonly ScannerFixture _scanner;

        public StatusTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void HardwareDetails_AreTheScannersAndDiagnosticsSettingsStick()
        {
            var hardware = new HardwareDetailUseCase();
            try
            {
                Assert.True(hardware.SetDiagnosticsSettingsStatusForCommand(false, (uint)Constant.DiagnosticsCommandId.LEDColor).status);

                Assert.False(hardware.GetDiagnosticsSettingsStatusForCommand((uint)Constant.DiagnosticsCommandId.LEDColor));
                Assert.True(hardware.GetDiagnosticsSettingsStatusForCommand((uint)Constant.DiagnosticsCommandId.SelfLeveling));
                Assert.Equal(_scanner.Simulator.Name, hardware.GetScannerName());
                Assert.Equal(_scanner.Simulator.SerialNumber, hardware.GetScannerSerialNumber());
                Assert.Equal(_scanner.Simulator.Firmware, hardware.GetScannerFirmware());
                Assert.Equal(_scanner.Simulator.BatteryLevel, hardware.GetScannerBattery());
                Assert.True(hardware.IsSDCardAvailable());
                Assert.False(hardware.IsSDCardLocked());
            }
            finally
            {
                hardware.SetDiagnosticsSettingsStatusForCommand(true, (uint)Constant.DiagnosticsCommandId.LEDColor);
            }
        }

        [Fact]
        public void LowBattery_IsReported()
        {
            var reported = new TaskCompletionSource<PowerSourceValues>();
            NotifyPowerValue onPower = values => reported.TrySetResult(values);
            ScannerStatusRepo.SharedInstance.RegisterDataSource();
            ScannerStatusRepo.SharedInstance.OnPowerValueChanged += onPower;
            var level = _scanner.Simulator.BatteryLevel;
            try
            {
                _scanner.Simulator.BatteryLevel = 15;

                Assert.True(reported.Task.Wait(ScannerFixture.Timeout));
                Assert.Equal(BatteryState.LOW, reported.Task.Result.BatteryState);
                Assert.Equal(15, reported.Task.Result.Level);
            }
            finally
            {
                ScannerStatusRepo.SharedInstance.OnPowerValueChanged -= onPower;
                ScannerStatusRepo.SharedInstance.UnregisterDataSource();
                _scanner.Simulator.BatteryLevel = level;
            }
        }

        [Fact]
        public void TheScannersFirmware_IsCompatibleFrom2_2_24()
        {
            var firmware = _scanner.Simulator.Firmware;
            try
            {
                Assert.True(new HardwareDetailUseCase().IsScannerFirmwareCompatible());
                _scanner.Simulator.Firmware = "2.2.23.9";

                Assert.False(new HardwareDetailUseCase().IsScannerFirmwareCompatible());
            }
            finally
            {
                _scanner.Simulator.Firmware = firmware;
            }
        }

        [Fact]
        public void CriticalBatteryDuringAScan_StopsItAndIsReportedAsAPowerError()
        {
            var reported = new TaskCompletionSource<Exception>();
            NotifyInternalError onError = error => reported.TrySetResult(error);
            ScannerStatusRepo.SharedInstance.RegisterDataSource();
            ScannerStatusRepo.SharedInstance.OnInternalErrorOccured += onError;
            var level = _scanner.Simulator.BatteryLevel;
            _scanner.Simulator.BatteryLevel = CriticalBatteryLevel + 1;
            try
            {
                new ScanningUseCase().StartScanWithParam("Site Low Battery");

                Assert.True(reported.Task.Wait(ScannerFixture.Timeout));
                Assert.IsType<PowerException>(reported.Task.Result);
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Idle, ScannerFixture.Timeout));
                Assert.Empty(TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject("Site Low Battery").FilesInside);
            }
            finally
            {
                ScannerStatusRepo.SharedInstance.OnInternalErrorOccured -= onError;
                ScannerStatusRepo.SharedInstance.UnregisterDataSource();
                _scanner.Simulator.BatteryLevel = level;
            }
        }

        // The scanner's level for a critical battery (BatteryState.CRITICAL).
        private const int CriticalBatteryLevel = 5;
    }
}
