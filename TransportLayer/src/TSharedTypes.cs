namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The codes of the ways a table is shared between the platform's sites.
  /// </summary>
  public class TSharedTypes : TBaseTransportObject
  {
    public int local;
    public int shared;
  }
}
