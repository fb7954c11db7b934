namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayersRestrictionsFilter : TBaseFilter
  {
  }
}
