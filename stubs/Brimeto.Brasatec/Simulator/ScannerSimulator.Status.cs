// Stands in for the scanner device: the simulated scanner's battery, diagnostics commands and Wi-Fi settings.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Brasatec.Interfaces.Power;
using Brimeto.Brasatec.Interfaces.WifiConfiguration;

namespace Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator
{
    public partial class ScannerSimulator
    {
        internal const int LowBatteryLevel = 20;
        internal const int CriticalBatteryLevel = 5;

        /// <summary>
        /// Diagnostics command that reads the channel the Wi-Fi works on (4 bytes).
        /// </summary>
        internal const uint WifiDebugCommand = 1026;

        // Channels of the scanner's radio: 2.4 GHz 1-11, 5 GHz 36-48, and 52-64 and 100-140,
        // where the radio must listen for radar (DFS) for 60 s before sending.
        private static readonly int[] RadioChannels = Enumerable.Range(1, 11)
            .Concat(new[] { 36, 40, 44, 48, 52, 56, 60, 64 })
            .Concat(Enumerable.Range(0, 11).Select(i => 100 + 4 * i)).ToArray();

        private readonly object _statusLock = new object();
        private readonly Dictionary<uint, byte[]> _diagnostics = new Dictionary<uint, byte[]>();
        private int _batteryLevel;
        private double _drain;
        private Channel _channel;
        private bool _indoorOnly;
        private bool _useDfs60s;
        private CountryCode _countryCode;

        /// <summary>
        /// Raised when the battery level or state changes.
        /// </summary>
        internal event Action PowerChanged;

        private void InitStatus()
        {
            _batteryLevel = 85;
            _channel = Channel.ChannelAuto;
            _countryCode = CountryCode.ZZ;
            // Self-levelling (1027), LED colour (1030) and LED levelling guide (1031), all on.
            foreach (var command in new uint[] { 1027, 1030, 1031 })
                _diagnostics[command] = BitConverter.GetBytes(true);
        }

        /// <summary>
        /// Charge in percent; the state follows from it (LOW at 20 and below, CRITICAL at 5 and below).
        /// </summary>
        public int BatteryLevel
        {
            get
            {
                lock (_statusLock)
                {
                    return _batteryLevel;
                }
            }
            set
            {
                lock (_statusLock)
                {
                    if (_batteryLevel == value)
                        return;
                    _batteryLevel = Math.Max(0, Math.Min(100, value));
                }
                var changed = PowerChanged;
                if (changed != null)
                    changed();
            }
        }

        public BatteryState BatteryState
        {
            get
            {
                var level = BatteryLevel;
                return level <= CriticalBatteryLevel ? BatteryState.CRITICAL : level <= LowBatteryLevel ? BatteryState.LOW : BatteryState.Unknown;
            }
        }

        /// <summary>
        /// Scanning uses one percent of charge every two minutes of scanner time.
        /// </summary>
        private void DrainBattery(TimeSpan scaledTime)
        {
            int used;
            lock (_statusLock)
            {
                _drain += scaledTime.TotalMinutes / TimeScale / 2;
                used = (int)_drain;
                _drain -= used;
            }
            if (used > 0)
                BatteryLevel -= used;
        }

        internal byte[] GetDiagnostics(uint commandId)
        {
            if (commandId == WifiDebugCommand)
                return BitConverter.GetBytes((int)AppliedChannel);
            lock (_statusLock)
            {
                byte[] value;
                if (_diagnostics.TryGetValue(commandId, out value))
                    return (byte[])value.Clone();
            }
            throw new OperationNotSupportedException(string.Format("Diagnostics command {0} is not supported", commandId));
        }

        internal void SetDiagnostics(uint commandId, byte[] data)
        {
            lock (_statusLock)
            {
                if (!_diagnostics.ContainsKey(commandId))
                    throw new OperationNotSupportedException(string.Format("Diagnostics command {0} is not supported", commandId));
                _diagnostics[commandId] = (byte[])data.Clone();
            }
        }

        internal static IEnumerable<Channel> SupportedChannels
        {
            get { return RadioChannels.Select(c => (Channel)c); }
        }

        /// <summary>
        /// What the region allows: nothing but 2.4 GHz while the region is unknown (ZZ); elsewhere
        /// also 5 GHz, with the DFS channels needing 60 s of listening first.
        /// </summary>
        internal IEnumerable<ChannelRestriction> ChannelRestrictions
        {
            get
            {
                var region = WifiCountryCode;
                return RadioChannels.Where(c => c <= 11 || region != CountryCode.ZZ)
                    .Select(c => new ChannelRestriction((Channel)c, false, c > 48)).ToList();
            }
        }

        public Channel WifiChannel
        {
            get { lock (_statusLock) { return _channel; } }
        }

        public CountryCode WifiCountryCode
        {
            get { lock (_statusLock) { return _countryCode; } }
        }

        internal bool WifiIndoorOnly
        {
            get { lock (_statusLock) { return _indoorOnly; } }
        }

        internal bool WifiUseDfs60s
        {
            get { lock (_statusLock) { return _useDfs60s; } }
        }

        /// <summary>
        /// The channel the radio works on: the set one, or for an automatic setting the first
        /// allowed channel of its band (of 2.4 GHz for "any").
        /// </summary>
        internal Channel AppliedChannel
        {
            get
            {
                var channel = WifiChannel;
                var allowed = ChannelRestrictions.Select(r => (int)r.Channel).ToList();
                if (channel == Channel.Channel5GHzAutoUnII && allowed.Contains(36))
                    return (Channel)36;
                if (channel == Channel.ChannelAuto || channel == Channel.Channel2_4GHzAutoUnII || channel == Channel.Channel5GHzAutoUnII)
                    return (Channel)6;
                return channel;
            }
        }

        /// <summary>
        /// Applies new Wi-Fi settings (null leaves a value as it is; channel NotSet keeps the
        /// channel). The Wi-Fi then restarts: the links drop shortly after and the scanner takes
        /// none for <see cref="WifiRestartTime"/>.
        /// </summary>
        internal void SetWifi(Channel? channel, bool? indoorOnly, bool? useDfs60s, CountryCode? countryCode)
        {
            if (channel.HasValue && channel.Value != Channel.NotSet && channel.Value != Channel.ChannelAuto && channel.Value != Channel.Channel2_4GHzAutoUnII
                && channel.Value != Channel.Channel5GHzAutoUnII && !RadioChannels.Contains((int)channel.Value))
                throw new NotSupportedModeException(string.Format("Channel {0} not supported", (int)channel.Value));
            lock (_statusLock)
            {
                if (channel.HasValue && channel.Value != Channel.NotSet)
                    _channel = channel.Value;
                if (indoorOnly.HasValue)
                    _indoorOnly = indoorOnly.Value;
                if (useDfs60s.HasValue)
                    _useDfs60s = useDfs60s.Value;
                if (countryCode.HasValue)
                    _countryCode = countryCode.Value;
            }
            Task.Delay(Scaled(TimeSpan.FromSeconds(1))).ContinueWith(t => RestartWifi(Scaled(WifiRestartTime)));
        }
    }
}
