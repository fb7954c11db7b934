namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSmsProvider : TIdentifiableTransportObject
  {
  }
}
