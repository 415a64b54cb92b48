/*
 * Receives broadcasts from the scan notification's buttons and forwards them through
 * MessagingCenter, with the registered INotificationManager as sender. Pause and resume share one
 * message, so subscribers must decide from their own state which to do. Stop has its own message,
 * and any other action is ignored.
 */
using Android.Content;
using privaro.Constants;
using privaro.Interfaces;
using static Xamarin.Forms.DependencyService;
using static Xamarin.Forms.MessagingCenter;

namespace privaro.Droid.DependencyService
{
    [global::Android.Content.BroadcastReceiver]
    public class NotificationActionReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            switch (intent?.Action)
            {
                case "NotificationActionPause":
                case "NotificationActionResume":
                    Send(Get<INotificationManager>(), "PauseResumeScanFromNotification");
                    break;

                case "NotificationActionStop":
                    Send(Get<INotificationManager>(), "StopScanFromNotification");
                    break;

                default:
                    break;
            }
        }
    }
}
