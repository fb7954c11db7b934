namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TOptions : TBaseTransportObject
  {
  }
}
