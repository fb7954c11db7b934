namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the table games statistics report; no file names options of it, so it
  /// carries none.
  /// </summary>
  [TClass(name = "TableGamesStatisticsFilter")]
  public class TTableGamesStatisticsFilter : TReportFilter
  {
  }
}
