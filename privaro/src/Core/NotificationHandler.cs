/*
 * Shows a local notification through the platform INotificationManager, resolved from
 * DependencyService, unless the user has turned notifications off. The result tells the caller
 * whether the notification was requested. If the preference was never saved, it counts as enabled.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using privaro.Constants;
using privaro.Interfaces;

namespace privaro.Core
{
    public static class NotificationHandler
    {
        public static bool ShowNotification(string title,
                                            string detail,
                                            Constant.NotificationType notificationType = Constant.NotificationType.Default)
        {
            bool isNotificationEnabled = false;

            if (Preferences.Get("NotificationEnabled", true))
            {
                DependencyService
                    .Get<INotificationManager>()
                    .ShowNotification(title, detail, notificationType);

                isNotificationEnabled = true;
            }

            return isNotificationEnabled;
        }
    }
}
