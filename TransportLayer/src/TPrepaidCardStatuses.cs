namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Ids of the prepaid card statuses that the client tells apart.
  /// </summary>
  public class TPrepaidCardStatuses : TBaseTransportObject
  {
    public int active;
    public int inactive;
  }
}
