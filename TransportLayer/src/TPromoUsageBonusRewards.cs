/*
 * Base type for a promo usage's bonus rewards. It declares no fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromoUsageBonusRewards")]
  public class TPromoUsageBonusRewards : TBaseTransportObject
  {
  }
}
