namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per client from club games by days report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerClientFromClubByDaysFilter")]
  public class TRevenuePerClientFromClubByDaysFilter : TReportFilter
  {
  }
}
