namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerAwardListFilter : TBaseFilter
  {
  }
}
