/*
 * Arguments for unlocking players: only the array of player identifiers.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TUnlockPlayersArgs : TBaseTransportObject
  {
    public TGuid[] playerIds;
  }
}
