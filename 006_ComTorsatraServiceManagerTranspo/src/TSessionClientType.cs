namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSessionClientType : TIdentifiableTransportObject
  {
  }
}
