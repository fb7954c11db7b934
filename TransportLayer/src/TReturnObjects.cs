namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Result of the report service's calls: the transport objects that the server hands back.
  /// </summary>
  public class TReturnObjects : TBaseTransportObject
  {
    public TBaseTransportObject[] objects;
  }
}
