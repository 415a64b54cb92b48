// Stands in for the scanner device: a simulated X-Series scanner that listens on this machine for the sensor's TCP link.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    /// <summary>
    /// The simulated scanner. It listens on 127.0.0.1 (port from PRIVARO_SCANNER_PORT, default 8080)
    /// and keeps the device's state: identity, battery, storage and projects, scan settings, camera
    /// and Wi-Fi settings, and the scan that runs. A sensor connects to it over TCP; the device
    /// greets with its id, through which the sensor reaches it in this process. Closing the
    /// connection (stop, Wi-Fi restart, <see cref="DropLinks"/>) is what the sensor sees as a lost link.
    /// </summary>
    public partial class ScannerSimulator : IDisposable
    {
        private static readonly Dictionary<string, ScannerSimulator> Running = new Dictionary<string, ScannerSimulator>();

        private readonly object _lock = new object();
        private readonly List<TcpClient> _links = new List<TcpClient>();
        private readonly string _id = Guid.NewGuid().ToString("N");
        private TcpListener _listener;
        private volatile bool _offline;

        public ScannerSimulator()
        {
            Name = "Simulated Scanner";
            SerialNumber = "SIM" + _id.Substring(0, 7).ToUpperInvariant();
            Firmware = "2.2.24.0";
            WifiSsid = "SURVEY-X7-" + SerialNumber;
            TimeScale = 1.0;
            WifiRestartTime = TimeSpan.FromSeconds(3);
            InitStatus();
            InitStorage();
            InitScan();
        }

        public string Name { get; set; }

        public string SerialNumber { get; set; }

        public string Firmware { get; set; }

        /// <summary>
        /// Name of the Wi-Fi network the scanner opens; a sensor in hardware mode connects only when
        /// the phone is on it.
        /// </summary>
        public string WifiSsid { get; set; }

        /// <summary>
        /// Factor on the scanner's real times (a scan, a Wi-Fi restart): 1 runs in real time, 0.01
        /// a hundred times faster.
        /// </summary>
        public double TimeScale { get; set; }

        /// <summary>
        /// How long the Wi-Fi is down after its settings change.
        /// </summary>
        public TimeSpan WifiRestartTime { get; set; }

        /// <summary>
        /// Raised when the scanner's Wi-Fi goes down for a restart (false) and when it is back
        /// (true); while it is down, its network is out of the phone's range.
        /// </summary>
        public event Action<bool> WifiAvailabilityChanged;

        /// <summary>
        /// Where the phone is, for hardware mode: the SSID of the Wi-Fi network the phone is on, or
        /// null. A host program sets this from the phone's (stand-in) Wi-Fi state.
        /// </summary>
        public static Func<string> PhoneWifiSsid { get; set; }

        /// <summary>
        /// Raised when the phone's Wi-Fi network changes (see <see cref="NotifyPhoneWifiChanged"/>).
        /// </summary>
        internal static event Action PhoneWifiChanged;

        /// <summary>
        /// Tells the sensors that the phone's Wi-Fi network changed: a link made over the Wi-Fi of a
        /// scanner that the phone is no longer on ends. A host program calls this on each change.
        /// </summary>
        public static void NotifyPhoneWifiChanged()
        {
            var changed = PhoneWifiChanged;
            if (changed != null)
                changed();
        }

        /// <summary>
        /// The port the scanner listens on once started.
        /// </summary>
        public int Port { get; private set; }

        /// <summary>
        /// The port from PRIVARO_SCANNER_PORT, default 8080.
        /// </summary>
        public static int DefaultPort
        {
            get
            {
                int port;
                return int.TryParse(Environment.GetEnvironmentVariable("PRIVARO_SCANNER_PORT"), out port) ? port : 8080;
            }
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at <see cref="DefaultPort"/>.
        /// </summary>
        public ScannerSimulator Start()
        {
            return Start(DefaultPort);
        }

        /// <summary>
        /// Starts listening on 127.0.0.1 at <paramref name="port"/> (0: a free port, see <see cref="Port"/>).
        /// </summary>
        public ScannerSimulator Start(int port)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            lock (_lock)
            {
                _listener = listener;
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            }
            lock (Running)
            {
                Running[_id] = this;
            }
            Task.Run(() => AcceptLinks(listener));
            return this;
        }

        /// <summary>
        /// Stops listening and closes every link.
        /// </summary>
        public void Stop()
        {
            TcpListener listener;
            lock (_lock)
            {
                listener = _listener;
                _listener = null;
            }
            if (listener != null)
                listener.Stop();
            lock (Running)
            {
                Running.Remove(_id);
            }
            DropLinks();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>
        /// Closes every link to the scanner, as when the Wi-Fi drops; the scanner keeps listening.
        /// </summary>
        public void DropLinks()
        {
            List<TcpClient> links;
            lock (_lock)
            {
                links = new List<TcpClient>(_links);
                _links.Clear();
            }
            foreach (var link in links)
                link.Dispose();
        }

        /// <summary>
        /// Drops every link and takes no new one for <paramref name="downTime"/>, as the scanner's
        /// Wi-Fi does while it restarts.
        /// </summary>
        public void RestartWifi(TimeSpan downTime)
        {
            _offline = true;
            SetWifiAvailable(false);
            DropLinks();
            Task.Delay(downTime).ContinueWith(t =>
            {
                _offline = false;
                SetWifiAvailable(true);
            });
        }

        private void SetWifiAvailable(bool available)
        {
            var changed = WifiAvailabilityChanged;
            if (changed != null)
                changed(available);
        }

        internal static ScannerSimulator Find(string id)
        {
            lock (Running)
            {
                ScannerSimulator device;
                return Running.TryGetValue(id, out device) ? device : null;
            }
        }

        /// <summary>
        /// The running scanner whose Wi-Fi network is <paramref name="ssid"/>, or null.
        /// </summary>
        internal static ScannerSimulator FindByWifi(string ssid)
        {
            lock (Running)
            {
                return Running.Values.FirstOrDefault(device => device.WifiSsid == ssid);
            }
        }

        internal TimeSpan Scaled(TimeSpan time)
        {
            return TimeSpan.FromTicks((long)(time.Ticks * TimeScale));
        }

        private async Task AcceptLinks(TcpListener listener)
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync().ConfigureAwait(false);
                }
                catch (Exception)
                {
                    return;
                }
                if (_offline)
                {
                    client.Dispose();
                    continue;
                }
                lock (_lock)
                {
                    _links.Add(client);
                }
                var greeting = Encoding.ASCII.GetBytes(_id + "\n");
                try
                {
                    client.GetStream().Write(greeting, 0, greeting.Length);
                }
                catch (Exception)
                {
                    client.Dispose();
                    continue;
                }
                new Thread(() => WatchLink(client)) { IsBackground = true, Name = "Simulated scanner link" }.Start();
            }
        }

        private void WatchLink(TcpClient client)
        {
            try
            {
                var buffer = new byte[64];
                while (client.GetStream().Read(buffer, 0, buffer.Length) > 0)
                {
                }
            }
            catch (Exception)
            {
            }
            lock (_lock)
            {
                _links.Remove(client);
            }
            client.Dispose();
        }
    }
}
