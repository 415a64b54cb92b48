// Stands in for Android.Content (context, intents, broadcast receivers) and Android.Content.Res.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000
    }

    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string WifiService = "wifi";

        static readonly Dictionary<string, Java.Lang.Object> _services = new Dictionary<string, Java.Lang.Object>();
        static int _startId;

        public virtual string PackageName => "privaro";

        public virtual Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();

        /// <summary>
        /// The system's services are one per device, whichever context asks.
        /// </summary>
        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (_services)
            {
                if (!_services.TryGetValue(name, out var service))
                {
                    service = name switch
                    {
                        WifiService => new Android.Net.Wifi.WifiManager(),
                        ConnectivityService => new Android.Net.ConnectivityManager(),
                        LocationService => new Android.Locations.LocationManager(),
                        NotificationService => new Android.App.NotificationManager(),
                        _ => null
                    };
                    _services[name] = service;
                }
                return service;
            }
        }

        /// <summary>The system starts the activity the intent names and shows it (StandInDevice.ActivityStarted).</summary>
        public virtual void StartActivity(Intent intent)
        {
            StandInDevice.StartActivity(intent);
        }

        /// <summary>
        /// Creates the service the intent names unless it runs already, then hands it the start
        /// command, on the UI thread.
        /// </summary>
        public virtual ComponentName StartService(Intent service)
        {
            StandInDevice.RunOnMainThread(() =>
            {
                var running = FindRunning(service.Type);
                if (running == null)
                {
                    running = (Android.App.Service)Activator.CreateInstance(service.Type);
                    StandInDevice.RunningServices.Add(running);
                    running.OnCreate();
                }
                running.OnStartCommand(service, Android.App.StartCommandFlags.None, Interlocked.Increment(ref _startId));
            });
            return new ComponentName();
        }

        public virtual ComponentName StartForegroundService(Intent service)
        {
            return StartService(service);
        }

        /// <summary>Stops the running service the intent names, on the UI thread.</summary>
        public virtual bool StopService(Intent name)
        {
            var wasRunning = FindRunning(name.Type) != null;
            StandInDevice.RunOnMainThread(() =>
            {
                var running = FindRunning(name.Type);
                if (running != null)
                {
                    StandInDevice.RunningServices.Remove(running);
                    running.OnDestroy();
                }
            });
            return wasRunning;
        }

        static Android.App.Service FindRunning(Type type)
        {
            foreach (var service in StandInDevice.RunningServices)
            {
                if (service.GetType() == type)
                {
                    return service;
                }
            }
            return null;
        }

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            StandInDevice.Register(receiver, filter);
            return null;
        }

        public virtual void UnregisterReceiver(BroadcastReceiver receiver)
        {
            StandInDevice.Unregister(receiver);
        }

        /// <summary>
        /// App-specific external storage: a folder under the data folder.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            var path = Path.Combine(StandInDevice.DataFolder, "external", type ?? string.Empty);
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }
    }

    public class ContextWrapper : Context
    {
    }

    public sealed class ComponentName : Java.Lang.Object
    {
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionSendMultiple = "android.intent.action.SEND_MULTIPLE";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraStream = "android.intent.extra.STREAM";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(Context packageContext, Type type)
        {
            Type = type;
        }

        public Intent(Context packageContext, Java.Lang.Class type) : this(packageContext, type.Type)
        {
        }

        public string Action { get; private set; }

        /// <summary>The component the intent names, if any.</summary>
        public Type Type { get; }

        /// <summary>The extras put in: strings, string arrays, intents and parcelable lists.</summary>
        public IDictionary<string, object> Extras { get; } = new Dictionary<string, object>();

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetType(string type)
        {
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, string[] value)
        {
            Extras[name] = value;
            return this;
        }

        public Intent PutParcelableArrayListExtra(string name, IList<IParcelable> value)
        {
            Extras[name] = value;
            return this;
        }

        /// <summary>The system's chooser, which lets the user pick the app that handles the target.</summary>
        public static Intent CreateChooser(Intent target, string title)
        {
            var chooser = new Intent(ActionChooser);
            chooser.Extras[ExtraIntent] = target;
            chooser.Extras[ExtraTitle] = title;
            return chooser;
        }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action)
        {
            Action = action;
        }

        public string Action { get; }
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Configuration Configuration { get; } = new Configuration();
    }

    public class Configuration : Java.Lang.Object
    {
        public LocaleList Locales => new LocaleList(new[] { Locale });

        public Java.Util.Locale Locale => Java.Util.Locale.Default;
    }
}
