namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per face by days report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerFaceByDaysFilter")]
  public class TRevenuePerFaceByDaysFilter : TReportFilter
  {
  }
}
