namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentRevenuePaymentFilter : TBaseFilter
  {
  }
}
