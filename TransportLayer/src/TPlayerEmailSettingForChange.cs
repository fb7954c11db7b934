/*
 * Identifies the email setting to change by player guid and setting type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerEmailSettingForChange : TIdentifiableTransportObject
  {
    public TGuid playerGuid;
    public TGuid settingType;
  }
}
