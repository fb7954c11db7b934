namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAffiliatePercentParameter : TBaseTransportObject
  {
    public TDecimal percent;
  }
}
