/*
 * Report criteria for comp point earnings: a required decimal range, a required reporting period,
 * and an optional face list named face in the singular.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "CompPointsEarningsFilter")]
  public class TCompPointsEarningsFilter : TReportFilter
  {
    [TField(name = "comppoints", type = FieldType.Xsi)]
    public TDecimalRange comppoints;

    [TOptionalField]
    [TField(name = "face", type = FieldType.Xsi)]
    public string[] face;

    [TField(name = "reportingPeriod", type = FieldType.Xsi)]
    public TDateRange reportingPeriod;
  }
}
