// Stands in for the phone and its Android OS: starts the app's MainActivity as Android would, runs the UI thread's loop, shows the app's alerts and popups, passes taps, typing and the back and home buttons on to the app, and shows what the app hands over to the phone.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android;
using Android.Content;
using Instrumentation = Android.App.Instrumentation;
using Android.OS;
using AnalyticsServer;
using LicenseServer;
using Brimeto.Brasatec.Driver.CSharpDrivers.XSeries.Simulator;
using privaro.Droid;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidHost
{
    /// <summary>
    /// The phone. The thread that calls <see cref="Start"/> is its UI thread; it runs the app's
    /// work only while <see cref="Pump"/> runs on it.
    /// </summary>
    public sealed partial class Phone : IDisposable
    {
        readonly Instrumentation _instrumentation = new Instrumentation();
        readonly List<AlertArguments> _alerts = new List<AlertArguments>();
        AnalyticsService _analytics;
        LicenseService _licenses;
        ScannerSimulator _scanner;
        MainActivity _activity;
        Screen _screen;

        /// <summary>True once the app has finished its activity (back on its first page, or closed).</summary>
        public bool Closed => _activity.IsFinishing;

        /// <summary>The simulated scanner near the phone, once started.</summary>
        public ScannerSimulator Scanner => _scanner;

        /// <summary>The screen as last read (by <see cref="Read"/>), whose items taps and typing refer to.</summary>
        public Screen Screen => _screen ?? Read();

        /// <summary>
        /// Starts the analytics service (PRIVARO_ANALYTICS_PORT, default 5080), the licence server
        /// (PRIVARO_LICENSE_URL, default http://127.0.0.1:5081/) and the scanner (PRIVARO_SCANNER_PORT,
        /// default 8080) on this machine, points the app's stored scanner address (IPAddress, Port;
        /// their defaults name a scanner elsewhere) at that scanner, turns on the phone's location and
        /// Wi-Fi with the scanner's network in range, keeps the app's local application data in the
        /// data folder, then starts the app's launcher activity.
        /// </summary>
        public void Start()
        {
            int port;
            var localData = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(StandInDevice.DataFolder, "local"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", localData.FullName);
            _analytics = AnalyticsService.Start(int.TryParse(Environment.GetEnvironmentVariable("PRIVARO_ANALYTICS_PORT"), out port) ? port : 5080);
            _licenses = LicenseService.Start();
            _scanner = new ScannerSimulator().Start();
            Preferences.Set("IPAddress", "127.0.0.1");
            Preferences.Set("Port", _scanner.Port.ToString());
            ScannerSimulator.PhoneWifiSsid = () => StandInDevice.ConnectedSsid;
            StandInDevice.ConnectedSsidChanged += ScannerSimulator.NotifyPhoneWifiChanged;
            StandInDevice.GpsEnabled = true;
            StandInDevice.WifiEnabled = true;
            ScannerWifiAvailabilityChanged(true);
            _scanner.WifiAvailabilityChanged += ScannerWifiAvailabilityChanged;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => _alerts.Add(alert));
            StandInDevice.ActivityStarted += ActivityStarted;
            _activity = new MainActivity();
            _instrumentation.CallActivityOnCreate(_activity, null);
            _instrumentation.CallActivityOnStart(_activity);
            _instrumentation.CallActivityOnResume(_activity);
        }

        /// <summary>
        /// While the scanner's Wi-Fi restarts its network is out of range, and the phone, if it was
        /// on it, is off it.
        /// </summary>
        void ScannerWifiAvailabilityChanged(bool available)
        {
            if (available)
            {
                StandInDevice.NetworksInRange[_scanner.WifiSsid] = "";
                return;
            }
            StandInDevice.NetworksInRange.Remove(_scanner.WifiSsid);
            if (StandInDevice.ConnectedSsid == _scanner.WifiSsid)
            {
                StandInDevice.SetConnectedSsid(null);
            }
        }

        /// <summary>
        /// Runs the UI thread's loop for the given time: the app's queued work, timers and awaits.
        /// </summary>
        public void Pump(TimeSpan time)
        {
            var end = DateTime.UtcNow + time;
            do
            {
                Looper.MainLooper.RunPending();
                Thread.Sleep(10);
            }
            while (DateTime.UtcNow < end);
        }

        /// <summary>Pumps until the screen meets the condition or the time is up; returns whether it did.</summary>
        public bool PumpUntil(Func<Screen, bool> condition, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            while (!condition(Read()))
            {
                if (DateTime.UtcNow >= end)
                {
                    return false;
                }
                Pump(TimeSpan.FromMilliseconds(50));
            }
            return true;
        }

        public Screen Read()
        {
            _screen = _overApp.Count > 0 ? SystemScreen(_overApp[_overApp.Count - 1]) : Screen.Read(Application.Current, PopupNavigation.Instance.PopupStack, _alerts.LastOrDefault());
            return _screen;
        }

        /// <summary>
        /// Runs one command: tap N, type N TEXT, back, home, wait SECONDS. Returns what went wrong,
        /// or null.
        /// </summary>
        public string Run(string command)
        {
            var words = command.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            int number;
            double seconds;
            switch (words.FirstOrDefault())
            {
                case "tap" when words.Length == 2 && int.TryParse(words[1], out number):
                    return Tap(number);
                case "type" when words.Length >= 2 && int.TryParse(words[1], out number):
                    return Type(number, words.Length == 3 ? words[2] : "");
                case "back" when words.Length == 1:
                    Back();
                    return null;
                case "home" when words.Length == 1:
                    Home();
                    return null;
                case "wait" when words.Length == 2 && double.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds):
                    Pump(TimeSpan.FromSeconds(seconds));
                    return null;
                default:
                    return "commands: tap N, type N TEXT, back, home, wait SECONDS, quit";
            }
        }

        public string Tap(int number)
        {
            var item = Item(number);
            if (item?.Tap == null)
            {
                return item == null ? $"there is no {number}" : $"{number} does nothing when tapped";
            }
            if (Screen.Alert != null)
            {
                _alerts.Remove(Screen.Alert);
            }
            item.Tap();
            return null;
        }

        public string Type(int number, string text)
        {
            var item = Item(number);
            if (item?.Type == null)
            {
                return item == null ? $"there is no {number}" : $"{number} takes no text";
            }
            item.Type(text);
            return null;
        }

        /// <summary>
        /// The back button: over the app it closes the other app's activity shown (on the home
        /// screen it does nothing); in the app it cancels the top alert, else goes to the top popup
        /// (which closes unless it handles it), else to the activity.
        /// </summary>
        public void Back()
        {
            if (_overApp.Count > 0)
            {
                if (_overApp[_overApp.Count - 1].Action != HomeAction)
                {
                    _overApp.RemoveAt(_overApp.Count - 1);
                    if (_overApp.Count == 0)
                    {
                        ResumeApp();
                    }
                }
                return;
            }
            var alert = _alerts.LastOrDefault();
            var popup = PopupNavigation.Instance.PopupStack.LastOrDefault();
            if (alert != null)
            {
                _alerts.Remove(alert);
                alert.SetResult(false);
            }
            else if (popup != null)
            {
                if (!popup.SendBackButtonPressed())
                {
                    PopupNavigation.Instance.PopAsync();
                }
            }
            else
            {
                _activity.OnBackPressed();
            }
        }

        ScreenItem Item(int number)
        {
            return number >= 1 && number <= Screen.Items.Count ? Screen.Items[number - 1] : null;
        }

        /// <summary>Stops the app's activity as Android does when the app is closed, then the servers and the scanner.</summary>
        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            StandInDevice.ActivityStarted -= ActivityStarted;
            StandInDevice.ConnectedSsidChanged -= ScannerSimulator.NotifyPhoneWifiChanged;
            StandInDevice.Notifications.Clear();
            if (_activity != null)
            {
                HideApp();
                _instrumentation.CallActivityOnDestroy(_activity);
            }
            if (_scanner != null)
            {
                ScannerWifiAvailabilityChanged(false);
                _scanner.Dispose();
            }
            _licenses?.Dispose();
            _analytics?.Dispose();
        }
    }
}
