// Stands in for the phone itself: the facts a device would report, kept plain so a host program or a test can set them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using Android.Content;

namespace Android
{
    /// <summary>
    /// The stand-in phone. It has no Wi-Fi and no GPS until the host says so.
    /// </summary>
    public static class StandInDevice
    {
        static readonly object _lock = new object();
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter)> _receivers = new List<(BroadcastReceiver, IntentFilter)>();

        /// <summary>Android API level the device reports (default 30, Android 11).</summary>
        public static int SdkInt { get; set; } = 30;

        public static bool WifiEnabled { get; set; }

        public static bool GpsEnabled { get; set; }

        public static int Rssi { get; set; } = -55;

        /// <summary>The hardware serial number: this machine's name, hashed, as 16 hex digits.</summary>
        public static string Serial
        {
            get
            {
                using (var md5 = System.Security.Cryptography.MD5.Create())
                {
                    var hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName));
                    return BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
                }
            }
        }

        /// <summary>Wi-Fi networks the device can see: SSID to passphrase.</summary>
        public static IDictionary<string, string> NetworksInRange { get; } = new ConcurrentDictionary<string, string>();

        /// <summary>The SSID of the Wi-Fi network the device is on, or null.</summary>
        public static string ConnectedSsid { get; private set; }

        /// <summary>The notifications in the status bar, by id.</summary>
        public static ConcurrentDictionary<int, Android.App.Notification> Notifications { get; } = new ConcurrentDictionary<int, Android.App.Notification>();

        /// <summary>
        /// Raised on the UI thread for each activity the app starts; the host program shows it.
        /// </summary>
        public static event Action<Intent> ActivityStarted;

        /// <summary>The app's services that are running.</summary>
        public static IList<Android.App.Service> RunningServices { get; } = new List<Android.App.Service>();

        /// <summary>
        /// Folder for what the device keeps: PRIVARO_DATA, default "data" under the current directory.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("PRIVARO_DATA");
                return Path.GetFullPath(string.IsNullOrEmpty(folder) ? "data" : folder);
            }
        }

        /// <summary>Raised when the device has changed networks, before the receivers are told.</summary>
        public static event Action ConnectedSsidChanged;

        /// <summary>
        /// Puts the device on the given network (null leaves Wi-Fi) and tells the registered
        /// receivers, as the system does.
        /// </summary>
        public static void SetConnectedSsid(string ssid)
        {
            ConnectedSsid = ssid;
            ConnectedSsidChanged?.Invoke();
            SendBroadcast(new Intent("android.net.wifi.STATE_CHANGE"));
        }

        /// <summary>Joins a network in range when the passphrase matches.</summary>
        public static bool TryJoin(string ssid, string passphrase)
        {
            if (WifiEnabled && ssid != null && NetworksInRange.TryGetValue(ssid, out var key) && (string.IsNullOrEmpty(key) || key == passphrase))
            {
                SetConnectedSsid(ssid);
                return true;
            }
            return false;
        }

        internal static void Register(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (_lock)
            {
                _receivers.Add((receiver, filter));
            }
        }

        internal static void Unregister(BroadcastReceiver receiver)
        {
            lock (_lock)
            {
                _receivers.RemoveAll(r => r.receiver == receiver);
            }
        }

        /// <summary>As Android starts an activity, after the caller's work on the UI thread is done.</summary>
        internal static void StartActivity(Intent intent)
        {
            RunOnMainThread(() => ActivityStarted?.Invoke(intent));
        }

        /// <summary>
        /// Delivers the intent to every receiver whose filter matches, or to a new instance of the
        /// receiver it names, on the UI thread when there is one.
        /// </summary>
        public static void SendBroadcast(Intent intent)
        {
            List<BroadcastReceiver> targets;
            if (intent.Type != null)
            {
                targets = new List<BroadcastReceiver> { (BroadcastReceiver)Activator.CreateInstance(intent.Type) };
            }
            else
            {
                lock (_lock)
                {
                    targets = _receivers.FindAll(r => r.filter.Action == intent.Action).ConvertAll(r => r.receiver);
                }
            }
            foreach (var receiver in targets)
            {
                RunOnMainThread(() => receiver.OnReceive(Android.App.Application.Context, intent));
            }
        }

        /// <summary>
        /// The system calls the app's components on the UI thread: the work is queued there, or
        /// runs at once when no UI thread has been made yet.
        /// </summary>
        internal static void RunOnMainThread(Action action)
        {
            var looper = Android.OS.Looper.MainLooper;
            if (looper == null)
            {
                action();
            }
            else
            {
                new Android.OS.Handler(looper).Post(action);
            }
        }
    }
}
