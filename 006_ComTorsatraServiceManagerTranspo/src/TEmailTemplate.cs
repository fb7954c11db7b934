namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TEmailTemplate : TIdentifiableTransportObject
  {
  }
}
