namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGiveBonusArgs : TBaseTransportObject
  {
  }
}
