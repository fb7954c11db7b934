/*
 * Filters tournament opponent statistics by period, with a result id and a result query id.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatisticsDetailsFilter : TBaseFilter
  {
    public TDateRange period;
    public TGuid resultId;
    public string resultQueryId;
  }
}
