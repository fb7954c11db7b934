/*
 * Filter that limits player email settings queries to given player ids and setting types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TGetPlayerEmailSettingsFilter : TBaseFilter
  {
    public TGuid[] playerIds;
    public TGuid[] settingTypes;
  }
}
