namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TLockPlayersArgs : TBaseTransportObject
  {
  }
}
