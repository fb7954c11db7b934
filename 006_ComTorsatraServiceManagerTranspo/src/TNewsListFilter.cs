namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TNewsListFilter : TBaseFilter
  {
  }
}
