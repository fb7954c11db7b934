/*
 * Holds the bonus rewards of a promo usage as a TBonusReward array.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromoUsageBonusRewardsList")]
  public class TPromoUsageBonusRewardsList : TPromoUsageBonusRewards
  {
    [TField(name = "bonuses", type = FieldType.Xsi)]
    public TBonusReward[] bonuses;
  }
}
