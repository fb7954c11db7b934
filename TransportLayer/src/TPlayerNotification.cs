namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A notification sent to players: its name, type, text, status and sending date.
  /// </summary>
  public class TPlayerNotification : TIdentifiableTransportObject
  {
    public string name;
    public TGuid notificationType;
    public System.DateTime? sendDate;
    public TGuid status;
    public string text;
  }
}
