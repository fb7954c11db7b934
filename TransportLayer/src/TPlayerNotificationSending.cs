namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// One sending of a player notification: when, to how many players, and how many got it.
  /// </summary>
  public class TPlayerNotificationSending : TBaseTransportObject
  {
    public System.DateTime? date;
    public int delivered;
    public TGuid notificationId;
    public int recipients;
  }
}
