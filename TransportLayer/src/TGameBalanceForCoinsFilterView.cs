/*
 * Mirrors TGameBalanceForCoinsFilter exactly, with both fields still required and no all-flags
 * added.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "GameBalanceForCoinsFilterView")]
  public class TGameBalanceForCoinsFilterView : TReportFilterView
  {
    [TField(name = "reportPeriod", type = FieldType.Xsi)]
    public TDateRange reportPeriod;

    [TField(name = "wallet", type = FieldType.Xsi)]
    public TGuid wallet;
  }
}
