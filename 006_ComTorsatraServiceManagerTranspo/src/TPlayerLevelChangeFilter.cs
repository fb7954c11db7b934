namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelChangeFilter : TBaseFilter
  {
  }
}
