namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerCashoutRequest : TIdentifiableTransportObject
  {
  }
}
