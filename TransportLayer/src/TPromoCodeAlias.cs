/*
 * Identifiable transport object for a promo code alias, with no fields of its own.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPromoCodeAlias : TIdentifiableTransportObject
  {
  }
}
