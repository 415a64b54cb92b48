using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.Interfaces.Scanner;
using privaro.DomainUseCase;
using privaro.ViewModels;
using static privaro.Constants.Constant;
using privaro.EventArguments;
using privaro.Repository;
using Xamarin.Forms;
using Xunit;

namespace privaro.Scanner.Tests
{
    [Collection("Scanner")]
    public class ScanTests
    {
        private readonly ScannerFixture _scanner;

        public ScanTests(ScannerFixture scanner)
        {
            _scanner = scanner;
        }

        [Fact]
        public void Scan_RunsWithProgressAndLeavesItsFilesInTheProject()
        {
            var started = new List<bool>();
            var progress = new List<double>();
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart", (r, e) => { lock (started) started.Add(e.status); });
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerProgressStatus>(this, "ScannerProgress", (r, p) => { lock (progress) progress.Add(p.scanProgressPercent); });
            try
            {
                var (scan, panorama) = _scanner.RunScan("Site A");

                var folder = TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject("Site A");
                Assert.Equal(new[] { true }, started);
                Assert.Equal(100, progress.Last());
                Assert.Equal(1, scan.ScanId);
                Assert.Equal(scan.ScanId, panorama.CorrespondingScanId);
                Assert.Equal(new[] { scan.Name, panorama.Name }, folder.FilesInside);
                Assert.Equal("Site A", TPSDKScanFilesRepo.SharedInstance.GetActiveProjectName());
                var png = new byte[8];
                scan.PreviewImage().Read(png, 0, 8);
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10 }, png);
            }
            finally
            {
                MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart");
                MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerProgressStatus>(this, "ScannerProgress");
            }
        }

        [Fact]
        public void StoppedScan_LeavesNoFile()
        {
            var stopped = new ManualResetEventSlim();
            var scanning = new ScanningUseCase();
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStop", (r, e) => stopped.Set());
            _scanner.Simulator.TimeScale = 0.02;
            try
            {
                scanning.StartScanWithParam("Site Stopped");
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Scanning, ScannerFixture.Timeout));

                scanning.StopScan();

                Assert.True(stopped.Wait(ScannerFixture.Timeout));
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Idle, ScannerFixture.Timeout));
                Assert.Empty(TPSDKScanFilesRepo.SharedInstance.GetFolderInfoForProject("Site Stopped").FilesInside);
            }
            finally
            {
                _scanner.Simulator.TimeScale = 0.002;
                MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStop");
            }
        }

        [Fact]
        public void AfterAStoppedScan_TheScanPageIsReadyAndANewScanStarts()
        {
            var page = new NewScanViewModel("Site Restarted");
            page.RegisterUpdates();
            _scanner.Simulator.TimeScale = 0.02;
            try
            {
                page.StartScan();
                Assert.True(SpinWait.SpinUntil(() => page.ScanningStatus == ScanStatus.ScanningInProgress, ScannerFixture.Timeout));
                // The main thread waits until the scanner's end states (Stopping, CancelCompleted,
                // Idle) are all posted to it, as when they arrive before it handles the stop.
                var endStatesPosted = new ManualResetEventSlim();
                Device.BeginInvokeOnMainThread(() => endStatesPosted.Wait(ScannerFixture.Timeout));
                page.StopScan();
                Assert.True(SpinWait.SpinUntil(() => TPSDKScanRepo.SharedInstance.GetPreviousScanState() == ScanState.Idle, ScannerFixture.Timeout));
                endStatesPosted.Set();
                // The page's stop posts its reset to the main thread once more.
                Device.InvokeOnMainThreadAsync(() => { }).Wait();
                Device.InvokeOnMainThreadAsync(() => { }).Wait();
                Assert.Equal(ScanStatus.NotStarted, page.ScanningStatus);

                page.StartScan();

                Assert.True(SpinWait.SpinUntil(() => page.ScanningStatus == ScanStatus.ScanningInProgress, ScannerFixture.Timeout));
            }
            finally
            {
                page.StopScan();
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Idle, ScannerFixture.Timeout));
                page.DeregisterUpdates();
                _scanner.Simulator.TimeScale = 0.002;
            }
        }

        [Fact]
        public void PausedScan_ResumesAndFinishes()
        {
            var scanning = new ScanningUseCase();
            _scanner.Simulator.TimeScale = 0.02;
            try
            {
                var file = new ManualResetEventSlim();
                scanning.OnScanFileCreated += (s, f) => file.Set();
                scanning.RegisterForScanFileEvents();
                scanning.StartScanWithParam("Site Paused");
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Scanning, ScannerFixture.Timeout));

                scanning.PauseScan();
                Assert.True(SpinWait.SpinUntil(() => scanning.GetActiveScanInfo()?.scanState == ScanState.Paused, ScannerFixture.Timeout));
                scanning.ResumeScan();

                Assert.True(file.Wait(ScannerFixture.Timeout));
                scanning.UnregisterForScanFileEvents();
                Assert.True(SpinWait.SpinUntil(() => _scanner.Simulator.ScanState == ScanState.Idle, ScannerFixture.Timeout));
            }
            finally
            {
                _scanner.Simulator.TimeScale = 0.002;
            }
        }

        [Fact]
        public void StartScan_OnAWriteProtectedCard_IsReportedAsFailed()
        {
            var started = new List<bool>();
            MessagingCenter.Subscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart", (r, e) => { lock (started) started.Add(e.status); });
            _scanner.Simulator.CardReadOnly = true;
            try
            {
                new ScanningUseCase().StartScanWithParam("Site A");

                Assert.True(SpinWait.SpinUntil(() => { lock (started) return started.Count > 0; }, ScannerFixture.Timeout));
                Assert.Equal(new[] { false }, started);
                Assert.True(new HardwareDetailUseCase().IsSDCardLocked());
            }
            finally
            {
                _scanner.Simulator.CardReadOnly = false;
                MessagingCenter.Unsubscribe<TPSDKScanRepo, ScannerEventStatus>(this, "ScannerStart");
            }
        }
    }
}
