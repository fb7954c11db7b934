namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerReferringSettings : TBaseTransportObject
  {
  }
}
