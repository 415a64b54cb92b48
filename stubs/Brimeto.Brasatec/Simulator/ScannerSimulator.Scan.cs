// Stands in for the scanner device: the simulated scanner's scan settings, estimates and the scan it runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverCommon.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Vision.CaptureParameter;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// The settings a scan runs with, as the scanner keeps them.
    /// </summary>
    internal class SimulatedScanSettings
    {
        public PresetType PresetType;
        public int SubLevel;
        public PointFormatType PointFormatType;
        public string Folder;

        public SimulatedScanSettings Copy()
        {
            return (SimulatedScanSettings)MemberwiseClone();
        }
    }

    public partial class ScannerSimulator
    {
        /// <summary>
        /// The presets the scanner offers; each has sub-levels 1 to 3.
        /// </summary>
        internal static readonly PresetType[] Presets = { PresetType.Standard, PresetType.Fine };

        internal static readonly int[] SubLevels = { 1, 2, 3 };

        // Minutes and points of a scan without images, per preset and sub-level.
        private static readonly int[,] ScanMinutes = { { 2, 4, 7 }, { 4, 7, 15 } };
        private static readonly int[,] ScanPoints = { { 11000000, 35000000, 71000000 }, { 14000000, 28000000, 61000000 } };

        private static readonly TimeSpan StartTime = TimeSpan.FromSeconds(3);
        private static readonly TimeSpan FinishTime = TimeSpan.FromSeconds(3);

        private readonly object _scanLock = new object();
        private SimulatedScanSettings _settings;
        private List<ICaptureParameter> _cameraParameters;
        private ScanState _scanState;
        private ScanCommand _command;
        private TimeSpan _scanDuration;
        private TimeSpan _scanElapsed;
        private SimulatedScanSettings _running;

        private enum ScanCommand
        {
            None,
            Suspend,
            Resume,
            Stop
        }

        /// <summary>
        /// Raised on the scanner's thread when the scan state changes.
        /// </summary>
        internal event Action<ScanState> ScanStateChanged;

        /// <summary>
        /// Raised on the scanner's thread as the scan goes on: estimate and part done (0 to 1).
        /// </summary>
        internal event Action<IScanEstimate, double> ScanProgress;

        /// <summary>
        /// Raised when a scan has written a file (scan, then panorama).
        /// </summary>
        internal event Action<IFileInfo> ScanFileWritten;

        /// <summary>
        /// Raised when the scanner runs into an error outside of a call (a scan that can't go on).
        /// </summary>
        internal event Action<Exception> ErrorOccurred;

        public ScanState ScanState
        {
            get
            {
                lock (_scanLock)
                {
                    return _scanState;
                }
            }
        }

        private void InitScan()
        {
            _settings = new SimulatedScanSettings
            {
                PresetType = PresetType.Standard,
                SubLevel = 1,
                PointFormatType = PointFormatType.CartesianCoordinatesLuminanceRGB,
                Folder = string.Empty
            };
            _cameraParameters = new List<ICaptureParameter>
            {
                new SimulatedWhiteBalance(WhiteBalanceType.Auto),
                new CaptureParameterDynamicRange(DynamicRange.DynamicRangeNormal),
                new SimulatedPanoramaOverlap(0)
            };
        }

        internal SimulatedScanSettings Settings
        {
            get
            {
                lock (_scanLock)
                {
                    return _settings.Copy();
                }
            }
        }

        /// <summary>
        /// Keeps <paramref name="settings"/> as the scanner's settings; a folder that doesn't exist
        /// yet is created as a project.
        /// </summary>
        internal void SaveSettings(SimulatedScanSettings settings)
        {
            if (!Presets.Contains(settings.PresetType) || !SubLevels.Contains(settings.SubLevel))
                throw new NotSupportedModeException(string.Format("Preset {0} sub-level {1} not supported", settings.PresetType, settings.SubLevel));
            if (!string.IsNullOrEmpty(settings.Folder))
                CreateProject(settings.Folder);
            lock (_scanLock)
            {
                _settings = settings.Copy();
            }
        }

        internal IEnumerable<ICaptureParameter> CameraParameters
        {
            get
            {
                lock (_scanLock)
                {
                    return new List<ICaptureParameter>(_cameraParameters);
                }
            }
            set
            {
                lock (_scanLock)
                {
                    _cameraParameters = new List<ICaptureParameter>(value ?? Enumerable.Empty<ICaptureParameter>());
                }
            }
        }

        internal static double SpacingInMeter(PresetType presetType, int subLevel)
        {
            // Points on a full dome (2 pi around, pi up and down) at an equal angular step.
            return Math.PI * Math.Sqrt(2.0 / PointsOf(presetType, subLevel));
        }

        /// <summary>
        /// The estimate for a scan with <paramref name="settings"/>; while a scan runs, the estimate
        /// of the running scan, with its time and points still to go.
        /// </summary>
        internal IScanEstimate Estimate(SimulatedScanSettings settings)
        {
            lock (_scanLock)
            {
                if (_running != null)
                {
                    var points = PointsOf(_running.PresetType, _running.SubLevel);
                    var done = Math.Min(1.0, _scanElapsed.Ticks / (double)_scanDuration.Ticks);
                    var scanned = (int)(points * done);
                    return new ScanEstimate(new TimeEstimate(_scanDuration, _scanDuration - _scanElapsed), scanned, points - scanned, points);
                }
            }
            return new ScanEstimate(DurationOf(settings), PointsOf(settings.PresetType, settings.SubLevel));
        }

        private static int PointsOf(PresetType presetType, int subLevel)
        {
            return ScanPoints[Array.IndexOf(Presets, presetType), subLevel - 1];
        }

        private TimeSpan PointsDurationOf(SimulatedScanSettings settings)
        {
            return TimeSpan.FromMinutes(ScanMinutes[Array.IndexOf(Presets, settings.PresetType), settings.SubLevel - 1]);
        }

        private TimeSpan ImagesDurationOf(SimulatedScanSettings settings)
        {
            return settings.PointFormatType == PointFormatType.CartesianCoordinatesLuminanceRGB ? PanoramaDuration(CameraParameters) : TimeSpan.Zero;
        }

        /// <summary>
        /// Captures of a panorama: 8 without overlap, 12 with.
        /// </summary>
        internal static int PanoramaCaptures(IEnumerable<ICaptureParameter> parameters)
        {
            return parameters.OfType<ICaptureParameterPanoramaOverlap>().Select(p => p.Overlap).FirstOrDefault() == 0 ? 8 : 12;
        }

        /// <summary>
        /// Time of a panorama: a minute without overlap, two with; three times as long with HDR.
        /// </summary>
        internal static TimeSpan PanoramaDuration(IEnumerable<ICaptureParameter> parameters)
        {
            var hdr = parameters.OfType<ICaptureParameterDynamicRange>().Any(p => p.DynamicRange == DynamicRange.DynamicRangeEnhanced);
            return TimeSpan.FromMinutes((PanoramaCaptures(parameters) == 8 ? 1 : 2) * (hdr ? 3 : 1));
        }

        private TimeSpan DurationOf(SimulatedScanSettings settings)
        {
            return PointsDurationOf(settings) + ImagesDurationOf(settings);
        }

        /// <summary>
        /// Starts a scan with <paramref name="settings"/> in their folder; the scan then runs on its
        /// own and reports through the events.
        /// </summary>
        internal void StartScan(SimulatedScanSettings settings)
        {
            CheckWritable();
            if (BatteryLevel <= CriticalBatteryLevel)
                throw new PowerException("The battery is too low to scan");
            var folder = string.IsNullOrEmpty(settings.Folder) ? DefaultProject : settings.Folder;
            CreateProject(folder);
            var run = settings.Copy();
            run.Folder = folder;
            lock (_scanLock)
            {
                if (_running != null)
                    throw new SensorBusyException("A scan is already running");
                _running = run;
                _command = ScanCommand.None;
                _scanDuration = DurationOf(run);
                _scanElapsed = TimeSpan.Zero;
            }
            SetScanState(ScanState.Starting);
            Task.Factory.StartNew(() => RunScan(run), TaskCreationOptions.LongRunning);
        }

        internal void SuspendScan()
        {
            Command(ScanCommand.Suspend, ScanState.Scanning, ScanState.Capturing);
        }

        internal void ResumeScan()
        {
            Command(ScanCommand.Resume, ScanState.Suspended);
        }

        internal void StopScan()
        {
            Command(ScanCommand.Stop, ScanState.Starting, ScanState.Scanning, ScanState.Capturing, ScanState.Suspending, ScanState.Suspended, ScanState.Resuming);
        }

        private void Command(ScanCommand command, params ScanState[] allowedIn)
        {
            lock (_scanLock)
            {
                if (_running == null || !allowedIn.Contains(_scanState))
                    throw new BrasatecException(string.Format("The scanner can't {0} a scan while {1}", command.ToString().ToLowerInvariant(), _scanState));
                _command = command;
                Monitor.PulseAll(_scanLock);
            }
        }

        private void SetScanState(ScanState state)
        {
            lock (_scanLock)
            {
                if (_scanState == state)
                    return;
                _scanState = state;
            }
            var changed = ScanStateChanged;
            if (changed != null)
                changed(state);
        }

        /// <summary>
        /// Waits <paramref name="time"/> unless a command comes; returns the command (None when the
        /// time passed).
        /// </summary>
        private ScanCommand Wait(TimeSpan time)
        {
            lock (_scanLock)
            {
                if (_command == ScanCommand.None && time > TimeSpan.Zero)
                    Monitor.Wait(_scanLock, time);
                var command = _command;
                _command = ScanCommand.None;
                return command;
            }
        }

        private void RunScan(SimulatedScanSettings run)
        {
            var imagesFrom = Scaled(PointsDurationOf(run));
            TimeSpan total;
            lock (_scanLock)
            {
                total = Scaled(_scanDuration);
            }
            var tick = TimeSpan.FromTicks(Math.Max(TimeSpan.FromMilliseconds(10).Ticks, Math.Min(TimeSpan.FromSeconds(1).Ticks, total.Ticks / 100)));
            var stopped = Wait(Scaled(StartTime)) == ScanCommand.Stop;
            var elapsed = TimeSpan.Zero;
            while (!stopped && elapsed < total)
            {
                SetScanState(elapsed >= imagesFrom ? ScanState.Capturing : ScanState.Scanning);
                var command = Wait(tick);
                if (command == ScanCommand.Suspend)
                {
                    SetScanState(ScanState.Suspending);
                    SetScanState(ScanState.Suspended);
                    while ((command = Wait(TimeSpan.FromSeconds(1))) == ScanCommand.None)
                    {
                    }
                    if (command == ScanCommand.Resume)
                        SetScanState(ScanState.Resuming);
                }
                if (command == ScanCommand.Stop)
                {
                    stopped = true;
                    break;
                }
                elapsed += tick;
                if (elapsed > total)
                    elapsed = total;
                lock (_scanLock)
                {
                    _scanElapsed = TimeSpan.FromTicks((long)(_scanDuration.Ticks * (elapsed.Ticks / (double)total.Ticks)));
                }
                DrainBattery(tick);
                if (BatteryLevel <= CriticalBatteryLevel)
                {
                    var error = ErrorOccurred;
                    if (error != null)
                        error(new PowerException("The battery is too low to go on scanning"));
                    stopped = true;
                    break;
                }
                var progress = ScanProgress;
                if (progress != null)
                    progress(Estimate(run), elapsed.Ticks / (double)total.Ticks);
            }
            if (stopped)
            {
                Wait(Scaled(FinishTime));
                EndScan(ScanState.CancelCompleted);
                return;
            }
            SetScanState(ScanState.PostProcessing);
            Wait(Scaled(FinishTime));
            var files = WriteScanFiles(run);
            var written = ScanFileWritten;
            foreach (var file in files)
            {
                if (written != null)
                    written(file);
            }
            EndScan(ScanState.Ready);
        }

        /// <summary>
        /// Whether a scan runs (from its start until it has ended).
        /// </summary>
        internal bool IsScanRunning
        {
            get
            {
                lock (_scanLock)
                {
                    return _running != null;
                }
            }
        }

        /// <summary>
        /// Ends the scan once the scanner has really stopped: Stopping, then <paramref name="endState"/>
        /// (Ready, or CancelCompleted when stopped), then Idle, one after the other.
        /// </summary>
        private void EndScan(ScanState endState)
        {
            lock (_scanLock)
            {
                _running = null;
                _command = ScanCommand.None;
            }
            SetScanState(ScanState.Stopping);
            SetScanState(endState);
            SetScanState(ScanState.Idle);
        }
    }
}
