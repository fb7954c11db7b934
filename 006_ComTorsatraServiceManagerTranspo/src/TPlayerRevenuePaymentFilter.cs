namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerRevenuePaymentFilter : TBaseFilter
  {
  }
}
