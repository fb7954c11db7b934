namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TRestrictPlayersArgs : TBaseTransportObject
  {
  }
}
