namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayersEmailSettingsArgs : TBaseTransportObject
  {
  }
}
