/*
 * Payout details for a promo code: bonus counters, a status and a usage count, all optional.
 * TPromotionPayoutDetails is the promotion-level counterpart, and its fields are required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromocodePayoutDetails")]
  public class TPromocodePayoutDetails : TAbstractPromotionPayoutDetails
  {
    [TOptionalField]
    [TField(name = "promoBonusCounters", type = FieldType.Xsi)]
    public TPromoBonusCounters promoBonusCounters;

    [TOptionalField]
    [TField(name = "promocodeStatus", type = FieldType.Xsi)]
    public TGuid promocodeStatus;

    [TOptionalField]
    [TField(name = "promocodeUsages", type = FieldType.Xsi)]
    public long promocodeUsages;
  }
}
