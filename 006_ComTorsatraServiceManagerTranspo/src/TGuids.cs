namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGuids : TBaseTransportObject
  {
  }
}
