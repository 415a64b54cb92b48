using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner;
using Xunit;

namespace Brimeto.Brasatec.Tests
{
    public class ScannerTests
    {
        private static readonly SphericalAngles StandardMin = new SphericalAngles(0.001, 0.001);
        private static readonly SphericalAngles StandardMax = new SphericalAngles(0.004, 0.004);
        private static readonly SphericalAngles FineMin = new SphericalAngles(0.0005, 0.0005);
        private static readonly SphericalAngles FineMax = new SphericalAngles(0.002, 0.002);

        private static ResolutionPresetAngular CreatePreset()
        {
            return new ResolutionPresetAngular(PresetType.Standard, new[] { PresetType.Standard, PresetType.Fine },
                preset => preset == PresetType.Fine ? new[] { FineMin, FineMax } : new[] { StandardMin, StandardMax });
        }

        [Fact]
        public void PresetResolution_LoadsTheAnglesOfTheChosenPreset()
        {
            var resolution = CreatePreset();

            resolution.PresetType = PresetType.Fine;
            resolution.IntervalInRadian = new SphericalAngles(0.001, 0.001);

            Assert.Equal(ResolutionType.PresetAngles, resolution.ResolutionType);
            Assert.Same(FineMin, resolution.ResolutionMin);
            Assert.Same(FineMax, resolution.ResolutionMax);
            Assert.Equal(0.001, resolution.IntervalInRadian.HorizontalAngle);
        }

        // The bounds are inclusive; a step is ordered by its horizontal angle first.
        [Theory]
        [InlineData(0.001, 0.001, true)]
        [InlineData(0.004, 0.004, true)]
        [InlineData(0.0009, 0.004, false)]
        [InlineData(0.004, 0.005, false)]
        public void AngularResolution_RejectsStepsOutsideItsLimits(double horizontal, double vertical, bool accepted)
        {
            var resolution = new ResolutionAngular(StandardMin, StandardMax);
            var step = new SphericalAngles(horizontal, vertical);

            if (accepted)
            {
                resolution.IntervalInRadian = step;
                Assert.Same(step, resolution.IntervalInRadian);
            }
            else
            {
                Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = step);
                Assert.Same(StandardMax, resolution.IntervalInRadian);
            }
        }

        [Fact]
        public void PresetResolution_EqualsOnlyTheSamePresetAndStep()
        {
            var other = CreatePreset();

            Assert.True(CreatePreset().Equals(other));
            other.PresetType = PresetType.Fine;
            Assert.False(CreatePreset().Equals(other));
            Assert.False(CreatePreset().Equals(new ResolutionAngular(StandardMin, StandardMax)));
            Assert.False(CreatePreset().Equals(null));
        }

        [Fact]
        public void SpeedPreset_OutOfRangeSpeedsKeepThePreviousPreset()
        {
            var resolution = new ResolutionPresetSpeed(PresetType.Standard, new[] { PresetType.Standard, PresetType.Fine },
                preset => preset == PresetType.Fine ? Tuple.Create(150.0, 1.0) : Tuple.Create(50.0, 1.0));

            Assert.Throws<ArgumentOutOfRangeException>(() => resolution.PresetType = PresetType.Fine);
            Assert.Equal(PresetType.Standard, resolution.PresetType);
        }

        [Fact]
        public void Scan_RunsFromStartThroughProgressToFinished()
        {
            var scanner = new TestScanner();
            var states = new List<ScanState>();
            ScanProgressEventArgs progress = null;
            object progressSender = null;
            scanner.ScanStateChanged += (s, e) => states.Add(e.State);
            scanner.ScanProgress += (s, e) => { progress = e; progressSender = s; };

            scanner.EndStartScan(scanner.BeginStartScan(null, null));
            scanner.Progress(0.5);
            scanner.Complete();

            Assert.Equal(new[] { ScanState.Starting, ScanState.Scanning, ScanState.Finished }, states);
            Assert.Equal(0.5, progress.PercentageDone);
            Assert.Equal(110, progress.Estimate.PointsNumberPredicted);
            Assert.Same(scanner.Sensor, progressSender);
        }

        // A scan that ends while stopping is reported as cancelled, any other one as finished.
        [Theory]
        [InlineData(false, ScanState.Ready)]
        [InlineData(true, ScanState.CancelCompleted)]
        public void Scan_CompletesAsCancelledOnlyWhenStopped(bool stop, ScanState expected)
        {
            var scanner = new TestScanner();
            scanner.StartScan(null);
            scanner.Progress(0.5);
            if (stop)
                scanner.EndStopScan(scanner.BeginStopScan(null));

            scanner.Complete();

            Assert.Equal(expected, scanner.ScanningState);
        }

        [Fact]
        public void Scan_ZeroProgressKeepsStartingAndFinishedIgnoresProgress()
        {
            var scanner = new TestScanner();
            int progressEvents = 0;
            scanner.ScanProgress += (s, e) => progressEvents++;
            scanner.StartScan(null);

            scanner.Progress(0);
            Assert.Equal(ScanState.Starting, scanner.ScanningState);
            scanner.Complete();
            scanner.Progress(0.7);

            Assert.Equal(1, progressEvents);
            Assert.Equal(ScanState.Finished, scanner.ScanningState);
        }

        private sealed class TestScanner : BrasatecScannerBase
        {
            public TestScanner() : this(new TestSensor()) { }

            private TestScanner(TestSensor sensor) : base(sensor)
            {
                Sensor = sensor;
            }

            public TestSensor Sensor { get; private set; }

            public override void StartScan(IScanParameter scanParameter) { ScanningState = ScanState.Starting; }

            public override void StopScan() { ScanningState = ScanState.Cancelling; }

            public override void SuspendScan() { ScanningState = ScanState.Suspending; }

            public override void ResumeScan() { ScanningState = ScanState.Resuming; }

            public override IScanParameter CreateScanParameter() { return null; }

            public void Progress(double percentage) { FireScanStatusUpdateEvent(new ScanEstimate(TimeSpan.FromMinutes(2), 110), percentage); }

            public void Complete() { FireScanComplete(); }
        }

        private sealed class TestSensor : SensorBase
        {
            protected override void Connect(ConnectionSettings settings) { }

            protected override void Disconnect() { }
        }
    }
}
