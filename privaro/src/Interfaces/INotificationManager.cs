/*
 * Declares showing a notification with title and message; the type falls back to Default when
 * omitted.
 */
using privaro.Constants;

namespace privaro.Interfaces
{
    public interface INotificationManager
    {
        void ShowNotification(string notificationTitle, string notificationMsg, Constant.NotificationType notificationType = Constant.NotificationType.Default);
    }
}
