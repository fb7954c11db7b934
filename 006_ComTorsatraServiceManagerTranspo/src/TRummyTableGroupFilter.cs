namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRummyTableGroupFilter : TBaseFilter
  {
  }
}
