namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TStakes : TBaseTransportObject
  {
  }
}
