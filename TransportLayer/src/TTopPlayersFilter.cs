namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// The request of the top players report; no file names options of it, so it carries none.
  /// </summary>
  [TClass(name = "TopPlayersFilter")]
  public class TTopPlayersFilter : TReportFilter
  {
  }
}
