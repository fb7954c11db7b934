namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGeoIpProvider : TIdentifiableTransportObject
  {
  }
}
