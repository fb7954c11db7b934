namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentCashoutRequest : TIdentifiableTransportObject
  {
  }
}
