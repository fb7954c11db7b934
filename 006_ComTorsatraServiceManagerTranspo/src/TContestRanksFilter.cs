namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestRanksFilter : TBaseFilter
  {
  }
}
