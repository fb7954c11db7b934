namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The codes of the affiliate account statuses, sent with the session's constants.
  /// </summary>
  public class TWebmasterStatuses : TBaseTransportObject
  {
    public int active;
    public int locked;
    public int pending;
    public int failed;
  }
}
