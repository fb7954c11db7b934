/*
 * One recurring activity window of a promotion schedule: start and end times as ints, and the week
 * days it covers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionActivityPeriod")]
  public class TPromotionActivityPeriod : TBaseTransportObject
  {
    [TField(name = "endTime", type = FieldType.Xsi)]
    public int endTime;

    [TField(name = "startTime", type = FieldType.Xsi)]
    public int startTime;

    [TField(name = "weekDays", type = FieldType.Xsi)]
    public int[] weekDays;
  }
}
