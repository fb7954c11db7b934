namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCode : TIdentifiableTransportObject
  {
  }
}
