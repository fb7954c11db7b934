namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The ids of the tamper token statuses that the client tells apart, sent with the constants.
  /// </summary>
  public class TTamperTokenStatuses : TBaseTransportObject
  {
    public int active;
    public int cannotObtainNewTokenActive;
    public int closingError;
  }
}
