/*
 * Criteria for the promotions list, derived from TBaseFilter with every field optional. Priority,
 * types and status take lists here, where TPromotionsListItem holds one TGuid each. The schedule
 * is a date range here, against the item's string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionsListFilter")]
  public class TPromotionsListFilter : TBaseFilter
  {
    [TOptionalField]
    [TField(name = "creatorLoginMask", type = FieldType.Xsi)]
    public string creatorLoginMask;

    [TOptionalField]
    [TField(name = "priority", type = FieldType.Xsi)]
    public TGuid[] priority;

    [TOptionalField]
    [TField(name = "promotionName", type = FieldType.Xsi)]
    public string promotionName;

    [TOptionalField]
    [TField(name = "promotionTypes", type = FieldType.Xsi)]
    public TGuid[] promotionTypes;

    [TOptionalField]
    [TField(name = "schedule", type = FieldType.Xsi)]
    public TDateRange schedule;

    [TOptionalField]
    [TField(name = "status", type = FieldType.Xsi)]
    public TGuid[] status;
  }
}
