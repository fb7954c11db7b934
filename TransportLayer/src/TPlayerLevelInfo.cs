/*
 * Player level info carrying only a level name string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelInfo : TBaseTransportObject
  {
    public string compPointsLevelName;
  }
}
