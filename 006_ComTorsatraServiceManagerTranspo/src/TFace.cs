namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TFace : TIdentifiableTransportObject
  {
  }
}
