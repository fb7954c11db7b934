/*
 * Report criteria for game balance for coins: a required report period and one wallet.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "GameBalanceForCoinsFilter")]
  public class TGameBalanceForCoinsFilter : TReportFilter
  {
    [TField(name = "reportPeriod", type = FieldType.Xsi)]
    public TDateRange reportPeriod;

    [TField(name = "wallet", type = FieldType.Xsi)]
    public TGuid wallet;
  }
}
