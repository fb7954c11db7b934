/*
 * Identifiable holder for an array of player level names.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelsNames : TIdentifiableTransportObject
  {
    public TPlayerLevelName[] compPointsLevels;
  }
}
