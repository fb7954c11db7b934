namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per country report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerCountryFilter")]
  public class TRevenuePerCountryFilter : TReportFilter
  {
  }
}
