namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TContestListFilter : TBaseFilter
  {
  }
}
