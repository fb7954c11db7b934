namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerNotificationListFilter : TBaseFilter
  {
  }
}
