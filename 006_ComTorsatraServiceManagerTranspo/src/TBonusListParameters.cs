namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TBonusListParameters : TBaseTransportObject
  {
  }
}
