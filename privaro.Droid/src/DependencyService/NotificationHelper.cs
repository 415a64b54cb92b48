/*
 * Builds and posts the app's local notifications on a single channel. The constructor creates that
 * channel and three prebuilt button actions (pause, resume and stop) whose broadcasts reach
 * NotificationActionReceiver. Each ShowNotification builds a fresh notification that opens
 * MainActivity when tapped and adds buttons by type: pause and stop while a scan runs, resume and
 * stop while it is paused. Warnings use their own ID and so appear beside the main notification,
 * while every other type replaces the one posted under ID 1.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using privaro.Constants;
using privaro.Interfaces;
using System;
using static Android.Manifest;
using static Xamarin.Forms.MessagingCenter;

[assembly: Xamarin.Forms.Dependency(typeof(privaro.Droid.DependencyService.NotificationHelper))]

namespace privaro.Droid.DependencyService
{
    public sealed class NotificationHelper : INotificationManager, IDisposable
    {

        public NotificationHelper()
        {
            // One activity intent is shared by every content pending intent, and it is disposed
            // with the helper.
            _mainActivityIntent = new (global::Android.App.Application.Context, typeof(MainActivity));
            // The channel is created before any notification is built so that posts on SDK 26 and
            // later have a channel to use.
            CreateNotificationChannel();

            var context = global::Android.App.Application.Context;
            var pendingIntentPause = GetPendingIntentWithAction(
                        "NotificationActionPause", context);
            var pendingIntentResume = GetPendingIntentWithAction(
                        "NotificationActionResume", context);
            var pendingIntentStop = GetPendingIntentWithAction(
                        "NotificationActionStop", context);

            // Icon 0 gives text-only buttons. The actions are built once and reused by every
            // notification.
            _pauseAction = new NotificationCompat.Action.Builder(0, Constant.NotificationScanPause, pendingIntentPause).Build();
            _resumeAction = new NotificationCompat.Action.Builder(0, Constant.NotificationScanResume, pendingIntentResume).Build();
            _stopAction = new NotificationCompat.Action.Builder(0, Constant.NotificationScanStop, pendingIntentStop).Build();
        }

        /// <summary>
        /// Holds the most recent builder, which each ShowNotification replaces.
        /// </summary>
        private NotificationCompat.Builder _notificationBuilder;
        private const int NOTIFICATION_ID = 1;
        private const int WARNING_NOTIFICATION_ID = 2;
        private readonly Intent _mainActivityIntent;
        /// <summary>
        /// This ID must match between channel creation and every builder, since on SDK 26 and later
        /// a notification posted to an unknown channel is not shown.
        /// </summary>
        private const string NotificationChannelID = "LocalNotifications";
        private readonly string _notificationChannelName = "Notification Channel";
        private readonly string _notificationChannelDesc = "Notification Service";
        private readonly string _notificationServiceName = "notification";
        private Constant.NotificationType _previousNoticationType = Constant.NotificationType.Default;
        private readonly int pendingIntentReqCode = 0;
        private readonly NotificationCompat.Action _pauseAction;
        private readonly NotificationCompat.Action _resumeAction;
        private readonly NotificationCompat.Action _stopAction;

        public void ShowNotification(string notificationTitle, string notificationMsg, Constant.NotificationType notificationType = Constant.NotificationType.Default)
        {
            var notificationManager = (NotificationManager)global::Android.App.Application.Context.GetSystemService(_notificationServiceName);
            _notificationBuilder = GetConfiguredNotificationBuilder(notificationTitle, notificationMsg, notificationType);

            var notification = _notificationBuilder.Build();

            // Assigning replaces all other flags with AutoCancel alone, so tapping the
            // notification dismisses it.
            notification.Flags = NotificationFlags.AutoCancel;

            // To be used below SDK 26
            if ((int)Build.VERSION.SdkInt < 26)
                notification.Priority = (int)NotificationPriority.Max;


            // Posting under an existing ID updates that notification in place instead of adding a
            // new one.
            notificationManager.Notify(GetNotificationIdForType(notificationType), notification);
            _previousNoticationType = notificationType;
        }

        private NotificationCompat.Builder GetConfiguredNotificationBuilder(string notificationTitle, string notificationMsg, Constant.NotificationType notificationType = Constant.NotificationType.Default)
        {
            var context = global::Android.App.Application.Context;
            // The pending intent is marked immutable. Newer Android versions require FLAG_IMMUTABLE or
            // FLAG_MUTABLE.
            var pendingIntent = PendingIntent.GetActivity(context, pendingIntentReqCode, _mainActivityIntent, PendingIntentFlags.Immutable);
            var builder = GetNotificationBuilderInstance();

            builder.SetContentTitle(notificationTitle)
                            .SetContentText(notificationMsg)
                            .SetSmallIcon(Resource.Drawable.smallnotificationicon)
                            .SetContentIntent(pendingIntent)
                            .SetOnlyAlertOnce(false)
                            .SetStyle(new NotificationCompat.BigTextStyle().BigText(notificationMsg))
                            .SetColor(ContextCompat.GetColor(context, Resource.Color.colorPrimary))
                            .SetDefaults((int)NotificationDefaults.Sound);

            // Types other than ScanInProgress and ScanPaused get no buttons.
            switch (notificationType)
            {
                case Constant.NotificationType.ScanInProgress:
                    builder.AddAction(_pauseAction);
                    builder.AddAction(_stopAction);
                    break;
                case Constant.NotificationType.ScanPaused:
                    builder.AddAction(_resumeAction);
                    builder.AddAction(_stopAction);
                    break;
                default:
                    break;
            }

            return builder;
        }

        private static PendingIntent GetPendingIntentWithAction(string action, Context context)
        {
            // The explicit receiver class ensures only NotificationActionReceiver gets the
            // broadcast. The action string tells the buttons apart.
            var notificationActionIntent = new Intent(context, Java.Lang.Class.FromType(typeof(NotificationActionReceiver)));
            notificationActionIntent.SetAction(action);
            // All three share request code 0 but differ by action, so they stay distinct
            // PendingIntents. CancelCurrent discards any earlier PendingIntent with the same
            // action before creating this one.
            return PendingIntent.GetBroadcast(context, 0, notificationActionIntent, PendingIntentFlags.CancelCurrent | PendingIntentFlags.Immutable);
        }

        private static NotificationCompat.Builder GetNotificationBuilderInstance()
        {
            var builder = new NotificationCompat.Builder(global::Android.App.Application.Context, NotificationChannelID);
            return builder;
        }

        private void CreateNotificationChannel()
        {
            // Channels exist only from SDK 26, and older versions get their priority in
            // ShowNotification instead.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                // An app cannot raise or lower a channel's importance after creating it. Calling
                // this again with the same ID only updates the name and description.
                var channel = new NotificationChannel(NotificationChannelID, _notificationChannelName, NotificationImportance.Max)
                {
                    Description = _notificationChannelDesc
                };

                var notificationManager = (NotificationManager)global::Android.App.Application.Context.GetSystemService(_notificationServiceName);
                notificationManager.CreateNotificationChannel(channel);
            }
        }

        private int GetNotificationIdForType(Constant.NotificationType notificationType)
        {
            // Warning maps to 2 and everything else to 1. For example, ScanPaused shown after
            // ScanInProgress replaces it, while a Warning adds a second notification.
            return notificationType switch
            {
                Constant.NotificationType.Warning => WARNING_NOTIFICATION_ID,
                _ => NOTIFICATION_ID,
            };
        }


        public void Dispose()
        {
            _mainActivityIntent?.Dispose();
        }
    }
}
