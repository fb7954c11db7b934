namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TTableGamesStatisticsFilter : TBaseFilter
  {
  }
}
