namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue per face report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenuePerFaceFilter")]
  public class TRevenuePerFaceFilter : TReportFilter
  {
  }
}
