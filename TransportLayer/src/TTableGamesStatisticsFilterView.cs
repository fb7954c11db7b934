/*
 * A TReportFilterView subclass for table games statistics that adds no members.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTableGamesStatisticsFilterView : TReportFilterView
  {
  }
}
