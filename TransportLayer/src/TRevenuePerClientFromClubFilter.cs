namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per client from club games report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerClientFromClubFilter")]
  public class TRevenuePerClientFromClubFilter : TReportFilter
  {
  }
}
