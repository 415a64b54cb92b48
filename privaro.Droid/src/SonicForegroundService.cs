using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;

namespace privaro.Droid
{
    /// <summary>
    /// Keeps the app in the foreground while a scanner session runs, so the system does not stop
    /// the connection when the app leaves the screen. ForegroundServiceHelper starts and stops it.
    /// </summary>
    [Service]
    public class SonicForegroundService : Service
    {
        private const int SERVICE_NOTIFICATION_ID = 100;
        private const string ServiceChannelID = "SonicService";

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // A service started with StartForegroundService must call StartForeground promptly, and
            // from API 26 its notification needs a channel.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.CreateNotificationChannel(new NotificationChannel(ServiceChannelID, "Scanner session", NotificationImportance.Default));
            }

            var notification = new NotificationCompat.Builder(this, ServiceChannelID)
                .SetContentTitle("privaro")
                .SetContentText("Scanner session running")
                .SetSmallIcon(Resource.Drawable.smallnotificationicon)
                .Build();
            StartForeground(SERVICE_NOTIFICATION_ID, notification);

            return StartCommandResult.Sticky;
        }

        public override void OnDestroy()
        {
            StopForeground(true);
            base.OnDestroy();
        }
    }
}
