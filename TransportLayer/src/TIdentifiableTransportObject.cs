namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Transport object that the server stores under its own id.
  /// </summary>
  public class TIdentifiableTransportObject : TBaseTransportObject
  {
    public TGuid guid;
  }
}
