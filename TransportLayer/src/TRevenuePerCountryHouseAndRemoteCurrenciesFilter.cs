namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per country in house and remote currencies report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerCountryHouseAndRemoteCurrenciesFilter")]
  public class TRevenuePerCountryHouseAndRemoteCurrenciesFilter : TReportFilter
  {
  }
}
