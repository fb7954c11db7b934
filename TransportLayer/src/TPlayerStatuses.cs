namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Codes of the player account statuses.
  /// </summary>
  public class TPlayerStatuses : TBaseTransportObject
  {
    public int active;
    public int deleted;
    public int failed;
    public int locked;
    public int pending;
    public int restricted;
  }
}
