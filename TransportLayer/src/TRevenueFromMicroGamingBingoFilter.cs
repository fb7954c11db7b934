namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the revenue from MicroGaming bingo report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "RevenueFromMicroGamingBingoFilter")]
  public class TRevenueFromMicroGamingBingoFilter : TReportFilter
  {
  }
}
