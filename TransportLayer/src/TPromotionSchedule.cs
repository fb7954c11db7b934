/*
 * Date span and recurring activity periods of a promotion. Both dates are nullable, so either end
 * may be null.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PromotionSchedule")]
  public class TPromotionSchedule : TBaseTransportObject
  {
    [TField(name = "activityPeriods", type = FieldType.Xsi)]
    public TPromotionActivityPeriod[] activityPeriods;

    [TField(name = "endDate", type = FieldType.Xsi)]
    public DateTime? endDate;

    [TField(name = "startDate", type = FieldType.Xsi)]
    public DateTime? startDate;
  }
}
