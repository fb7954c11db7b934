namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAffiliateMoneyParameter : TBaseTransportObject
  {
    public TMoney amount;
  }
}
