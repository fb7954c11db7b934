namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TMbParameters : TBaseTransportObject
  {
  }
}
