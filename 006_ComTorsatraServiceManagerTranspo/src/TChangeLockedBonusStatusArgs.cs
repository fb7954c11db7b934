namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TChangeLockedBonusStatusArgs : TBaseTransportObject
  {
  }
}
