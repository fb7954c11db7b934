/*
 * Turns all the given player email settings on or off together.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TSetPlayersEmailSettingsArgs : TBaseTransportObject
  {
    public bool enable;
    public TPlayerEmailSettingForChange[] playerEmailSettingForChanges;
  }
}
