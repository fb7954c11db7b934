/*
 * Payout details at promotion level: bonus counters, start and finish dates, status, type and
 * usage count. All are required, in contrast to the optional fields of TPromocodePayoutDetails.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionPayoutDetails")]
  public class TPromotionPayoutDetails : TAbstractPromotionPayoutDetails
  {
    [TField(name = "promoBonusCounters", type = FieldType.Xsi)]
    public TPromoBonusCounters promoBonusCounters;

    /// <summary>
    /// Required yet nullable, so null is still a value the type allows.
    /// </summary>
    [TField(name = "promotionFinishDate", type = FieldType.Xsi)]
    public DateTime? promotionFinishDate;

    [TField(name = "promotionStartDate", type = FieldType.Xsi)]
    public DateTime? promotionStartDate;

    [TField(name = "promotionStatus", type = FieldType.Xsi)]
    public TGuid promotionStatus;

    [TField(name = "promotionType", type = FieldType.Xsi)]
    public TGuid promotionType;

    [TField(name = "promotionUsages", type = FieldType.Xsi)]
    public long promotionUsages;
  }
}
