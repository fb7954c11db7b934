/*
 * Optional settings for an automatic action on random prizes: the action, a period type and a
 * period count. TSetBonusRewardSettings carries one of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "RandomPrizeSettings")]
  public class TRandomPrizeSettings : TBaseTransportObject
  {
    [TOptionalField]
    [TField(name = "automaticAction", type = FieldType.Xsi)]
    public TGuid automaticAction;

    [TOptionalField]
    [TField(name = "automaticActionPeriod", type = FieldType.Xsi)]
    public TGuid automaticActionPeriod;

    [TOptionalField]
    [TField(name = "automaticActionPeriodCount", type = FieldType.Xsi)]
    public int automaticActionPeriodCount;
  }
}
