/*
 * Notification list filter by a name mask, notification types and statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerNotificationListFilter : TBaseFilter
  {
    public string nameMask;
    public TGuid[] notificationTypes;
    public TGuid[] statuses;
  }
}
