namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeListItem : TIdentifiableTransportObject
  {
  }
}
