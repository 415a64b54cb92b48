// Stands in for the scanner device's other interfaces: the X-Series sensor's files, power, properties, diagnostics and Wi-Fi configuration, working on the simulated scanner.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// The scanner's storage card as the sensor browses it: projects at the root, scans and
    /// panoramas inside a project. Where the browsing stands is the sensor's own.
    /// </summary>
    internal class SimulatedInstrumentFiles : IBrasatecInstrumentFiles
    {
        private readonly XSeriesSensorImpl _sensor;
        private volatile string _folder;

        public SimulatedInstrumentFiles(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public IFileSystemInformation FileSystemInformation
        {
            get { return _sensor.Device.FileSystemInformation; }
        }

        public IFolderInfo CurrentFolder()
        {
            var folder = _folder;
            return folder == null ? null : _sensor.Device.FindProject(folder);
        }

        public void StepInto(IFolderInfo folder)
        {
            if (folder == null)
                throw new ArgumentNullException("folder");
            if (_sensor.Device.FindProject(folder.Name) == null)
                throw new FileIOException(string.Format("There is no project {0}", folder.Name));
            _folder = folder.Name;
        }

        public void StepBack()
        {
            _folder = null;
        }

        public IEnumerable<IFileInfo> ReadFileList()
        {
            var folder = _folder;
            return folder == null ? _sensor.Device.ListProjects() : _sensor.Device.ListFiles(folder);
        }

        public IAsyncResult BeginReadFileList(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(ReadFileList, callback, null);
        }

        public IEnumerable<IFileInfo> EndReadFileList(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<IEnumerable<IFileInfo>>(asyncResult);
        }

        public IAsyncResult BeginDeleteFile(IFileInfo file, AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(f => _sensor.Device.Delete(f), file, callback, null);
        }

        public void EndDeleteFile(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public IAsyncResult BeginDeleteAllFiles(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(() =>
            {
                _sensor.Device.DeleteAll();
                _folder = null;
            }, callback, null);
        }

        public void EndDeleteAllFiles(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }
    }

    /// <summary>
    /// The scanner's power: its internal battery, with a change event while linked.
    /// </summary>
    internal class SimulatedPower : IBrasatecPower
    {
        private readonly XSeriesSensorImpl _sensor;

        public SimulatedPower(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public event EventHandler<PowerSourceEventArgs> CurrentPowerSourceChanged;

        public IPowerSource CurrentPowerSource
        {
            get { return BatteryOf(_sensor.Device); }
        }

        internal void Attach(ScannerSimulator device)
        {
            device.PowerChanged += OnPowerChanged;
        }

        internal void Detach(ScannerSimulator device)
        {
            device.PowerChanged -= OnPowerChanged;
        }

        private void OnPowerChanged()
        {
            var changed = CurrentPowerSourceChanged;
            ScannerSimulator device;
            try
            {
                device = _sensor.Device;
            }
            catch (NotConnectedException)
            {
                return;
            }
            if (changed != null)
                changed(_sensor, new PowerSourceEventArgs(BatteryOf(device)));
        }

        private static IInternalBattery BatteryOf(ScannerSimulator device)
        {
            return new SimulatedBattery(device.BatteryLevel, device.BatteryState);
        }
    }

    internal class SimulatedBattery : IInternalBattery
    {
        public SimulatedBattery(int level, BatteryState state)
        {
            Level = level;
            State = state;
        }

        public int Level { get; private set; }

        public BatteryState State { get; private set; }
    }

    /// <summary>
    /// Name, serial number and firmware version of the linked scanner.
    /// </summary>
    internal class SimulatedSensorProperties : IBrasatecSensorProperties
    {
        private readonly XSeriesSensorImpl _sensor;

        public SimulatedSensorProperties(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public T GetProperty<T>()
        {
            var device = _sensor.Device;
            object property = null;
            if (typeof(T) == typeof(ISensorNameProperty))
                property = new SimulatedSensorProperty(device.Name);
            else if (typeof(T) == typeof(ISensorSerialNumberProperty))
                property = new SimulatedSensorProperty(device.SerialNumber);
            else if (typeof(T) == typeof(ISensorFirmwareProperty))
                property = new SimulatedSensorProperty(device.Firmware);
            return (T)property;
        }
    }

    internal class SimulatedSensorProperty : ISensorNameProperty, ISensorSerialNumberProperty, ISensorFirmwareProperty
    {
        public SimulatedSensorProperty(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }
    }

    /// <summary>
    /// The scanner's service commands: on/off settings (self-levelling 1027, LED colour 1030, LED
    /// levelling guide 1031) and the Wi-Fi channel in use (1026).
    /// </summary>
    internal class SimulatedDiagnostics : IBrasatecDiagnostics
    {
        private readonly XSeriesSensorImpl _sensor;

        public SimulatedDiagnostics(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public byte[] SendGetCommand(uint commandId, byte[] data, uint timeout)
        {
            return _sensor.Device.GetDiagnostics(commandId);
        }

        public void SendSetCommand(uint commandId, byte[] data, uint timeout)
        {
            _sensor.Device.SetDiagnostics(commandId, data);
        }
    }

    /// <summary>
    /// The scanner's Wi-Fi access point: channel and region. New parameters start from the
    /// scanner's current values; setting them restarts the scanner's Wi-Fi.
    /// </summary>
    internal class SimulatedWifiConfiguration : IBrasatecWifiConfiguration
    {
        private readonly XSeriesSensorImpl _sensor;

        public SimulatedWifiConfiguration(XSeriesSensorImpl sensor)
        {
            _sensor = sensor;
        }

        public WifiSettings GetWifiSettings()
        {
            var device = _sensor.Device;
            return new WifiSettings(new List<IWifiParameter> { NewChannel(device), NewRestrictions(device) });
        }

        public IAsyncResult BeginGetWifiSettings(AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(GetWifiSettings, callback, null);
        }

        public WifiSettings EndGetWifiSettings(IAsyncResult asyncResult)
        {
            return AsyncHelper.EndMethod<WifiSettings>(asyncResult);
        }

        public IAsyncResult BeginSetWifiSettings(WifiSettings settings, AsyncCallback callback)
        {
            return AsyncHelper.BeginMethod(SetWifiSettings, settings, callback, null);
        }

        public void EndSetWifiSettings(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public T CreateWifiParameter<T>(WifiParameterType type) where T : IWifiParameter
        {
            var device = _sensor.Device;
            switch (type)
            {
                case WifiParameterType.Channel:
                    return (T)(IWifiParameter)NewChannel(device);
                case WifiParameterType.Restrictions:
                    return (T)(IWifiParameter)NewRestrictions(device);
                default:
                    throw new NotSupportedModeException(string.Format("Wi-Fi parameter {0} not supported", type));
            }
        }

        private void SetWifiSettings(WifiSettings settings)
        {
            var parameters = settings.Parameters ?? Enumerable.Empty<IWifiParameter>();
            var channel = parameters.OfType<IWifiParameterChannel>().FirstOrDefault();
            var restrictions = parameters.OfType<IWifiParameterRestrictions>().FirstOrDefault();
            _sensor.Device.SetWifi(channel == null ? (Channel?)null : channel.Channel,
                restrictions == null ? (bool?)null : restrictions.IndoorOnly,
                restrictions == null ? (bool?)null : restrictions.UseDFS60s,
                restrictions == null ? (CountryCode?)null : restrictions.CountryCode);
        }

        private static SimulatedWifiChannel NewChannel(ScannerSimulator device)
        {
            return new SimulatedWifiChannel(device.WifiChannel, device.ChannelRestrictions);
        }

        private static SimulatedWifiRestrictions NewRestrictions(ScannerSimulator device)
        {
            return new SimulatedWifiRestrictions
            {
                IndoorOnly = device.WifiIndoorOnly,
                UseDFS60s = device.WifiUseDfs60s,
                CountryCode = device.WifiCountryCode
            };
        }
    }

    internal class SimulatedWifiChannel : IWifiParameterChannel
    {
        public SimulatedWifiChannel(Channel channel, IEnumerable<ChannelRestriction> channelRestrictions)
        {
            Channel = channel;
            ChannelRestrictions = channelRestrictions;
        }

        public WifiParameterType Type
        {
            get { return WifiParameterType.Channel; }
        }

        public Channel Channel { get; set; }

        public IEnumerable<ChannelRestriction> ChannelRestrictions { get; private set; }

        public IEnumerable<Channel> ListSupportedChannels()
        {
            return ScannerSimulator.SupportedChannels;
        }
    }

    internal class SimulatedWifiRestrictions : IWifiParameterRestrictions
    {
        public WifiParameterType Type
        {
            get { return WifiParameterType.Restrictions; }
        }

        public bool IndoorOnly { get; set; }

        public bool UseDFS60s { get; set; }

        public CountryCode CountryCode { get; set; }
    }
}
