namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBotsFilter : TBaseFilter
  {
  }
}
