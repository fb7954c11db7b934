namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentPaymentRequest : TIdentifiableTransportObject
  {
  }
}
