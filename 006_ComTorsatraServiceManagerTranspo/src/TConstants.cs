namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TConstants : TBaseTransportObject
  {
  }
}
