// Stands in for the phone's own screens and other apps: the home screen with the app's notifications, the Wi-Fi settings, the chooser and any other activity the app starts, shown over the app as Android shows them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android;
using Android.Content;
using Android.OS;
using privaro.Droid;
using Activity = Android.App.Activity;
using ActivityAttribute = Android.App.ActivityAttribute;
using Notification = Android.App.Notification;
using NotificationFlags = Android.App.NotificationFlags;
using Settings = Android.Provider.Settings;

namespace AndroidHost
{
    public sealed partial class Phone
    {
        const string HomeAction = "android.intent.category.HOME";

        static readonly Dictionary<string, string> ExtraNames = new Dictionary<string, string>
        {
            [Intent.ExtraEmail] = "To",
            [Intent.ExtraSubject] = "Subject",
            [Intent.ExtraText] = "Text",
            [Intent.ExtraStream] = "Attachments"
        };

        /// <summary>What is shown over the app, the top last: the home screen, or activities of other apps. Empty while the app is in front.</summary>
        readonly List<Intent> _overApp = new List<Intent>();

        /// <summary>The home button: the app goes to the background and the home screen shows.</summary>
        public void Home()
        {
            HideApp();
            _overApp.Clear();
            _overApp.Add(new Intent(HomeAction));
        }

        /// <summary>
        /// An activity the app starts: one of its own brings it back in front, another app's shows over
        /// it, the app's activity paused and stopped.
        /// </summary>
        void ActivityStarted(Intent intent)
        {
            if (intent.Type != null && typeof(Activity).IsAssignableFrom(intent.Type))
            {
                ShowApp();
                return;
            }
            HideApp();
            _overApp.Add(intent);
        }

        void HideApp()
        {
            if (_overApp.Count == 0)
            {
                _instrumentation.CallActivityOnPause(_activity);
                _instrumentation.CallActivityOnStop(_activity);
            }
        }

        void ShowApp()
        {
            if (_overApp.Count > 0)
            {
                _overApp.Clear();
                ResumeApp();
            }
        }

        void ResumeApp()
        {
            _instrumentation.CallActivityOnRestart(_activity);
            _instrumentation.CallActivityOnStart(_activity);
            _instrumentation.CallActivityOnResume(_activity);
        }

        Screen SystemScreen(Intent intent)
        {
            switch (intent.Action)
            {
                case HomeAction:
                    return HomeScreen();
                case Settings.ActionWifiSettings:
                    return WifiSettingsScreen();
                case Intent.ActionChooser:
                    var chooser = Screen.OfSystem(intent.Extras.TryGetValue(Intent.ExtraTitle, out var title) ? (string)title : "Choose an app");
                    ShowExtras(chooser, intent.Extras.TryGetValue(Intent.ExtraIntent, out var target) ? (Intent)target : intent);
                    return chooser;
                default:
                    var other = Screen.OfSystem(intent.Action);
                    ShowExtras(other, intent);
                    return other;
            }
        }

        /// <summary>The app, the Wi-Fi settings, and the notifications the app has posted with their buttons.</summary>
        Screen HomeScreen()
        {
            var screen = Screen.OfSystem("Home");
            screen.Add("[app] " + typeof(MainActivity).GetCustomAttribute<ActivityAttribute>().Label, ShowApp, null);
            screen.Add("[app] Settings: Wi-Fi", () => ActivityStarted(new Intent(Settings.ActionWifiSettings)), null);
            foreach (var posted in StandInDevice.Notifications.OrderBy(n => n.Key))
            {
                var notification = posted.Value;
                screen.Add($"[notification] {notification.Title}: {notification.Text}", () => TapNotification(posted.Key, notification), null);
                foreach (var action in notification.Actions ?? new AndroidX.Core.App.NotificationCompat.Action[0])
                {
                    screen.Add("[notification button] " + action.Title, () => action.ActionIntent?.Send(), null);
                }
            }
            return screen;
        }

        static void TapNotification(int id, Notification notification)
        {
            if (notification.Flags.HasFlag(NotificationFlags.AutoCancel))
            {
                StandInDevice.Notifications.TryRemove(id, out _);
            }
            notification.ContentIntent?.Send();
        }

        /// <summary>Wi-Fi on or off, the network the phone is on, and the networks in range; tapping one joins it, typing joins one with a passphrase.</summary>
        static Screen WifiSettingsScreen()
        {
            var screen = Screen.OfSystem("Settings: Wi-Fi");
            screen.Add($"[switch] Wi-Fi {(StandInDevice.WifiEnabled ? "on" : "off")}", () =>
            {
                StandInDevice.WifiEnabled = !StandInDevice.WifiEnabled;
                if (!StandInDevice.WifiEnabled)
                {
                    StandInDevice.SetConnectedSsid(null);
                }
            }, null);
            if (!StandInDevice.WifiEnabled)
            {
                return screen;
            }
            if (StandInDevice.ConnectedSsid != null)
            {
                screen.Line("Connected to " + StandInDevice.ConnectedSsid);
                screen.Add("[button] Disconnect", () => StandInDevice.SetConnectedSsid(null), null);
            }
            screen.Line("Networks in range:");
            foreach (var network in StandInDevice.NetworksInRange.ToList())
            {
                var ssid = network.Key;
                if (string.IsNullOrEmpty(network.Value))
                {
                    screen.Add("[network] " + ssid, () => StandInDevice.TryJoin(ssid, null), null);
                }
                else
                {
                    screen.Add($"[network, secured] {ssid} (type its passphrase)", null, passphrase => StandInDevice.TryJoin(ssid, passphrase));
                }
            }
            return screen;
        }

        /// <summary>An intent's extras: texts, lists of texts, and the names of the files it shares.</summary>
        static void ShowExtras(Screen screen, Intent intent)
        {
            foreach (var extra in intent.Extras)
            {
                var value = extra.Value is string text ? text
                    : extra.Value is IEnumerable items ? string.Join(", ", items.Cast<object>().Select(item => item is IParcelable ? Path.GetFileName(Uri.UnescapeDataString(item.ToString())) : item?.ToString()))
                    : extra.Value?.ToString();
                screen.Line($"{(ExtraNames.TryGetValue(extra.Key, out var name) ? name : extra.Key)}: {value}");
            }
        }
    }
}
