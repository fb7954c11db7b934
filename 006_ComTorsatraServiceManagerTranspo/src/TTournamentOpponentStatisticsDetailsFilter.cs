namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatisticsDetailsFilter : TBaseFilter
  {
  }
}
