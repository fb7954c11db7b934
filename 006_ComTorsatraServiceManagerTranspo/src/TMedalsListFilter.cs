namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMedalsListFilter : TBaseFilter
  {
  }
}
