namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMailTemplatesFilter : TBaseFilter
  {
  }
}
