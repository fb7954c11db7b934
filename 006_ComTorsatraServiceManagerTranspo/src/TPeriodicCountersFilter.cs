namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPeriodicCountersFilter : TBaseFilter
  {
  }
}
