// Stands in for the scanner device's scanner interface: the X-Series sensor's IBrasatecScanner, its scan parameter and preset resolution, working on the simulated scanner.
using System;
using System.Collections.Generic;
using System.Linq;
using App.ScanStorage;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// The sensor's scanner: starts, suspends, resumes and stops scans on the linked scanner and
    /// passes on its scan states, progress and files while linked.
    /// </summary>
    internal class SimulatedScanner : BrasatecScannerBase
    {
        private readonly XSeriesSensorImpl _sensor;

        public SimulatedScanner(XSeriesSensorImpl sensor)
            : base(sensor)
        {
            _sensor = sensor;
        }

        public override void StartScan(IScanParameter scanParameter)
        {
            _sensor.Device.StartScan(SimulatedScanParameter.SettingsOf(scanParameter));
        }

        public override void StopScan()
        {
            _sensor.Device.StopScan();
        }

        public override void SuspendScan()
        {
            _sensor.Device.SuspendScan();
        }

        public override void ResumeScan()
        {
            _sensor.Device.ResumeScan();
        }

        public override IScanParameter CreateScanParameter()
        {
            var device = _sensor.Device;
            return new SimulatedScanParameter(() => _sensor.Device, device.Settings);
        }

        internal void Attach(ScannerSimulator device)
        {
            device.ScanStateChanged += OnScanStateChanged;
            device.ScanProgress += FireScanStatusUpdateEvent;
            device.ScanFileWritten += FireScanFileEvent;
            ScanningState = device.ScanState;
        }

        internal void Detach(ScannerSimulator device)
        {
            device.ScanStateChanged -= OnScanStateChanged;
            device.ScanProgress -= FireScanStatusUpdateEvent;
            device.ScanFileWritten -= FireScanFileEvent;
        }

        private void OnScanStateChanged(ScanState state)
        {
            ScanningState = state;
        }
    }

    /// <summary>
    /// A scan configuration: preset resolution, point format (with or without images), project
    /// folder and frame. Saving makes it the scanner's configuration.
    /// </summary>
    internal class SimulatedScanParameter : IScanParameter
    {
        private readonly Func<ScannerSimulator> _device;
        private IScanResolution _resolution;
        private IFrame _frame;

        public SimulatedScanParameter(Func<ScannerSimulator> device, SimulatedScanSettings settings)
        {
            _device = device;
            _resolution = new SimulatedPresetResolution(settings.PresetType, settings.SubLevel);
            _frame = new FrameFull(0, 2 * Math.PI);
            PointFormatType = settings.PointFormatType;
            Manager = NewManager(settings.Folder);
        }

        public IScanResolution Resolution
        {
            get { return _resolution; }
            set
            {
                if (!(value is IResolutionPreset))
                    throw new NotSupportedModeException("The scanner scans with preset resolutions only");
                _resolution = value;
            }
        }

        public IFrame Frame
        {
            get { return _frame; }
            set
            {
                if (value == null || value.Type != FrameType.Full)
                    throw new NotSupportedModeException("The scanner scans full domes only");
                _frame = value;
            }
        }

        public PointFormatType PointFormatType { get; set; }

        public IScanManagement Manager { get; set; }

        public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
        {
            return new[] { ResolutionType.PresetSpatials };
        }

        public IScanResolution CreateScanResolution(ResolutionType resolutionType)
        {
            if (resolutionType != ResolutionType.PresetSpatials)
                throw new NotSupportedModeException(string.Format("Resolution type {0} not supported", resolutionType));
            var current = (IResolutionPreset)_resolution;
            return new SimulatedPresetResolution(current.PresetType, current.SubLevel);
        }

        public IScanManagement CreateScanManager(ScanManageType manageType)
        {
            if (manageType != ScanManageType.InternalStorage)
                throw new NotSupportedModeException(string.Format("Scan management {0} not supported", manageType));
            var current = Manager as IManagementInternalStorage;
            return NewManager(current == null ? string.Empty : current.InstrumentFileFolder);
        }

        public IEnumerable<ScanManageType> ListSupportedScanManageTypes()
        {
            return new[] { ScanManageType.InternalStorage };
        }

        public IEnumerable<FrameType> ListAllFrameTypes()
        {
            return new[] { FrameType.Full };
        }

        public IFrame CreateScanFrame(FrameType scanFrameType)
        {
            if (scanFrameType != FrameType.Full)
                throw new NotSupportedModeException(string.Format("Frame type {0} not supported", scanFrameType));
            return new FrameFull(0, 2 * Math.PI);
        }

        public IEnumerable<PointFormatType> ListAllPointFormatTypes()
        {
            return new[] { PointFormatType.CartesianCoordinates, PointFormatType.CartesianCoordinatesLuminanceRGB };
        }

        public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(EstimateScan, callback, state);
        }

        public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
        }

        public IScanEstimate EstimateScan()
        {
            return _device().Estimate(SettingsOf(this));
        }

        public bool SaveParameter()
        {
            _device().SaveSettings(SettingsOf(this));
            return true;
        }

        /// <summary>
        /// The settings <paramref name="parameter"/> holds, as the scanner keeps them.
        /// </summary>
        internal static SimulatedScanSettings SettingsOf(IScanParameter parameter)
        {
            var resolution = parameter.Resolution as IResolutionPreset;
            if (resolution == null)
                throw new NotSupportedModeException("The scanner scans with preset resolutions only");
            var manager = parameter.Manager as IManagementInternalStorage;
            return new SimulatedScanSettings
            {
                PresetType = resolution.PresetType,
                SubLevel = resolution.SubLevel,
                PointFormatType = parameter.PointFormatType,
                Folder = manager == null ? string.Empty : manager.InstrumentFileFolder ?? string.Empty
            };
        }

        private IScanManagement NewManager(string folder)
        {
            ScanManager manager;
            try
            {
                manager = new ScanManager(_device().NextScanId(folder));
            }
            catch (NotConnectedException)
            {
                manager = new ScanManager(0);
            }
            manager.InstrumentFileFolder = folder;
            return manager;
        }
    }

    /// <summary>
    /// A preset resolution (preset and sub-level 1 to 3) with the point spacing it gives, in metres
    /// at one metre's distance.
    /// </summary>
    internal class SimulatedPresetResolution : ResolutionSpatial, IResolutionPreset, IScanResolution, IEquatable<IScanResolution>
    {
        private static readonly double[] Spacings = ScannerSimulator.Presets
            .SelectMany(p => ScannerSimulator.SubLevels.Select(l => ScannerSimulator.SpacingInMeter(p, l))).ToArray();

        private PresetType _presetType;
        private int _subLevel;

        public SimulatedPresetResolution(PresetType presetType, int subLevel)
            : base(Spacings.Min(), Spacings.Max())
        {
            _presetType = presetType;
            SubLevel = subLevel;
        }

        public new ResolutionType ResolutionType
        {
            get { return ResolutionType.PresetSpatials; }
        }

        public IEnumerable<PresetType> ListSupportedPresetTypes
        {
            get { return ScannerSimulator.Presets; }
        }

        public PresetType PresetType
        {
            get { return _presetType; }
            set
            {
                if (!ScannerSimulator.Presets.Contains(value))
                    throw new NotSupportedModeException(string.Format("Preset {0} not supported", value));
                _presetType = value;
                IntervalInMeter = ScannerSimulator.SpacingInMeter(_presetType, _subLevel);
            }
        }

        public IEnumerable<int> ListSupportedSubLevel
        {
            get { return ScannerSimulator.SubLevels; }
        }

        public int SubLevel
        {
            get { return _subLevel; }
            set
            {
                if (!ScannerSimulator.SubLevels.Contains(value))
                    throw new NotSupportedModeException(string.Format("Sub-level {0} not supported", value));
                _subLevel = value;
                IntervalInMeter = ScannerSimulator.SpacingInMeter(_presetType, _subLevel);
            }
        }

        public new bool Equals(IScanResolution other)
        {
            var preset = other as IResolutionPreset;
            return preset != null && preset.PresetType == PresetType && preset.SubLevel == SubLevel;
        }
    }
}
