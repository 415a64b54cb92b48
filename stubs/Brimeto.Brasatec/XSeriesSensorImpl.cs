// Stands in for the X-Series driver's sensor, which the first commit lacks (the SDK's XSeriesDriver creates it); the scanner device behind it is simulated (Simulator/).
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.Interfaces.Diagnostics;
using Brimeto.Brasatec.Interfaces.Files;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.SensorProperties;
using Brimeto.Brasatec.Interfaces.Vision;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries
{
    /// <summary>
    /// The sensor of the X-Series driver, bound to the driver instance that created it. It links to
    /// a scanner over TCP: in simulator mode at the host and port of the connection's TCP/IP
    /// settings, in hardware mode (Wi-Fi) at the scanner whose Wi-Fi the phone is on; that link ends
    /// when the phone leaves the scanner's network. A link that breaks makes the sensor
    /// ConnectionLost; it then links again by itself as soon as the scanner answers.
    /// </summary>
    public class XSeriesSensorImpl : SensorBase
    {
        private static readonly TimeSpan RelinkInterval = TimeSpan.FromMilliseconds(500);

        private readonly XSeriesDriver _driver;
        private readonly object _linkLock = new object();
        private readonly SimulatedScanner _scanner;
        private readonly SimulatedPower _power;
        private SimulatedLink _link;
        private ConnectionSettings _settings;

        public XSeriesSensorImpl(XSeriesDriver driver)
        {
            _driver = driver;
            _scanner = new SimulatedScanner(this);
            _power = new SimulatedPower(this);
            AddInterface<IBrasatecScanner>(_scanner);
            AddInterface<IBrasatecVision>(new SimulatedVision(this));
            AddInterface<IBrasatecPower>(_power);
            AddInterface<IBrasatecSensorProperties>(new SimulatedSensorProperties(this));
            AddInterface<IBrasatecInstrumentFiles>(new SimulatedInstrumentFiles(this));
            AddInterface<IBrasatecDiagnostics>(new SimulatedDiagnostics(this));
            AddInterface<IBrasatecWifiConfiguration>(new SimulatedWifiConfiguration(this));
        }

        /// <summary>
        /// The linked scanner; throws <see cref="NotConnectedException"/> when the sensor isn't connected.
        /// </summary>
        internal ScannerSimulator Device
        {
            get
            {
                var link = _link;
                if (link == null || ConnectionState != ConnectionState.Connected)
                    throw new NotConnectedException();
                return link.Device;
            }
        }

        protected override void Connect(ConnectionSettings settings)
        {
            lock (_linkLock)
            {
                if (ConnectionState == ConnectionState.Connected)
                    throw new BrasatecException("The sensor is already connected");
                var link = Open(settings);
                _settings = settings;
                Attach(link);
                ConnectionState = ConnectionState.Connected;
            }
        }

        protected override void Disconnect()
        {
            lock (_linkLock)
            {
                _settings = null;
                Detach();
                ConnectionState = ConnectionState.Disconnected;
            }
        }

        private static SimulatedLink Open(ConnectionSettings settings)
        {
            var parameters = settings.Parameters ?? Enumerable.Empty<IConnectionParameter>();
            if (settings.Type == ConnectionType.Simulator)
            {
                var ipSettings = parameters.OfType<IConnectionParameterIPSettings>().FirstOrDefault();
                if (ipSettings == null)
                    throw new NotSupportedModeException("A simulator connection needs TCP/IP settings");
                return SimulatedLink.Open(ipSettings.Host, ipSettings.Port == 0 ? ScannerSimulator.DefaultPort : ipSettings.Port);
            }
            if (!parameters.OfType<IConnectionParameterWifiSettings>().Any())
                throw new NotSupportedModeException("A scanner connection needs Wi-Fi settings");
            var phoneSsid = ScannerSimulator.PhoneWifiSsid == null ? null : ScannerSimulator.PhoneWifiSsid();
            var device = phoneSsid == null ? null : ScannerSimulator.FindByWifi(phoneSsid);
            if (device == null)
                throw new BrasatecException("The phone is not on a scanner's Wi-Fi");
            return SimulatedLink.Open("127.0.0.1", device.Port);
        }

        private void Attach(SimulatedLink link)
        {
            _link = link;
            link.Lost += () => OnLinkLost(link);
            link.Watch();
            _scanner.Attach(link.Device);
            _power.Attach(link.Device);
            link.Device.ErrorOccurred += OnErrorOccurred;
            if (_settings.Type != ConnectionType.Simulator)
                ScannerSimulator.PhoneWifiChanged += OnPhoneWifiChanged;
        }

        private void Detach()
        {
            var link = _link;
            if (link == null)
                return;
            _link = null;
            _scanner.Detach(link.Device);
            _power.Detach(link.Device);
            link.Device.ErrorOccurred -= OnErrorOccurred;
            ScannerSimulator.PhoneWifiChanged -= OnPhoneWifiChanged;
            link.Dispose();
        }

        private void OnPhoneWifiChanged()
        {
            var link = _link;
            if (link != null && ScannerSimulator.PhoneWifiSsid() != link.Device.WifiSsid)
                link.Break();
        }

        private void OnLinkLost(SimulatedLink link)
        {
            ConnectionSettings settings;
            lock (_linkLock)
            {
                if (_link != link)
                    return;
                Detach();
                settings = _settings;
                ConnectionState = ConnectionState.ConnectionLost;
            }
            Task.Run(() => Relink(settings));
        }

        /// <summary>
        /// Links again with the settings of the lost link until that works or the sensor is
        /// connected or disconnected otherwise.
        /// </summary>
        private void Relink(ConnectionSettings settings)
        {
            while (true)
            {
                Thread.Sleep(RelinkInterval);
                SimulatedLink link;
                try
                {
                    link = Open(settings);
                }
                catch (Exception)
                {
                    if (_settings != settings || ConnectionState != ConnectionState.ConnectionLost)
                        return;
                    continue;
                }
                lock (_linkLock)
                {
                    if (_settings != settings || ConnectionState != ConnectionState.ConnectionLost)
                    {
                        link.Dispose();
                        return;
                    }
                    Attach(link);
                    ConnectionState = ConnectionState.Connected;
                }
                return;
            }
        }
    }
}
