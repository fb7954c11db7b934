namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTournamentOpponentStatisticsFilter : TBaseFilter
  {
  }
}
