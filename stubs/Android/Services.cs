// Stands in for the small Android service namespaces the app calls: Media, Locations, Provider, Util, Runtime and Manifest.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace Android
{
    public static class Manifest
    {
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.Util
{
    public static class Log
    {
        public static int Debug(string tag, string msg)
        {
            System.Diagnostics.Trace.WriteLine(msg, tag);
            return msg?.Length ?? 0;
        }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
        public const string ActionWifiSettings = "android.settings.WIFI_SETTINGS";
    }
}

namespace Android.Locations
{
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        public bool IsProviderEnabled(string provider)
        {
            return provider == GpsProvider && StandInDevice.GpsEnabled;
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Notification = 2
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return new Android.Net.Uri("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
        }
    }

    /// <summary>
    /// A media player without a speaker: it keeps its state and the source it plays.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        public Android.Net.Uri DataSource { get; private set; }

        public bool IsPrepared { get; private set; }

        public bool IsPlaying { get; private set; }

        public void Reset()
        {
            DataSource = null;
            IsPrepared = false;
            IsPlaying = false;
        }

        public Task SetDataSourceAsync(Context context, Android.Net.Uri uri)
        {
            if (DataSource != null)
            {
                throw new InvalidOperationException("setDataSource called in state Initialized");
            }
            DataSource = uri;
            return Task.CompletedTask;
        }

        public void Prepare()
        {
            if (DataSource == null)
            {
                throw new InvalidOperationException("prepare called in state Idle");
            }
            IsPrepared = true;
        }

        public void Start()
        {
            if (!IsPrepared)
            {
                throw new InvalidOperationException("start called in state Initialized");
            }
            IsPlaying = true;
        }

        protected override void Dispose(bool disposing)
        {
            Reset();
            base.Dispose(disposing);
        }
    }
}
