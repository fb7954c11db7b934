namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// Root of the transport classes. Their public fields are the wire format, and "$type" carries
  /// the short class name (see SerializationBinder).
  /// </summary>
  public class TBaseTransportObject
  {
  }
}
