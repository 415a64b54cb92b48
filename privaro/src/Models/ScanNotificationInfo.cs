/*
 * Title and type of a scan notification; the type defaults to Default when not given.
 */
using privaro.Constants;

namespace privaro.Models
{
  public class ScanNotificationInfo
  {
    public string Title;
    public Constant.NotificationType NotificationType;

    public ScanNotificationInfo(string title, Constant.NotificationType notificationType = Constant.NotificationType.Default)
    {
      Title = title;
      NotificationType = notificationType;
    }
  }
}
