/*
 * Criteria for the players balance turnover per face report: optional currencies and faces, and a
 * required reporting period.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "PlayersBalanceTurnoverPerFaceFilter")]
  public class TPlayersBalanceTurnoverPerFaceFilter : TReportFilter
  {
    [TOptionalField]
    [TField(name = "currencies", type = FieldType.Xsi)]
    public TGuid[] currencies;

    [TOptionalField]
    [TField(name = "faces", type = FieldType.Xsi)]
    public string[] faces;

    [TField(name = "reportingPeriod", type = FieldType.Xsi)]
    public TDateRange reportingPeriod;
  }
}
