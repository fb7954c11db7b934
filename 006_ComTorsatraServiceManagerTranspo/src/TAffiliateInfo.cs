namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAffiliateInfo : TBaseTransportObject
  {
  }
}
