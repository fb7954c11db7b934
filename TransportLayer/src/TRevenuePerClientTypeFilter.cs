namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per client type report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerClientTypeFilter")]
  public class TRevenuePerClientTypeFilter : TReportFilter
  {
  }
}
