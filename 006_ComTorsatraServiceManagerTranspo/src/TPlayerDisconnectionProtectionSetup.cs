namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerDisconnectionProtectionSetup : TBaseTransportObject
  {
  }
}
