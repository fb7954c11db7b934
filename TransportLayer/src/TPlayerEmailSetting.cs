/*
 * One boolean email setting of a given type for one player.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerEmailSetting : TIdentifiableTransportObject
  {
    public bool boolValue;
    public TPlayer player;
    public TGuid settingType;
  }
}
