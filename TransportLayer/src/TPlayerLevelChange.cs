/*
 * One level change for a player: the previous and new level names, the change type, the initiator,
 * a description and a nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TPlayerLevelChange : TIdentifiableTransportObject
  {
    public System.DateTime? date;
    public string description;
    public TInitiator initiator;
    public TPlayerLevelName level;
    public TPlayer player;
    public TGuid playerLevelChangeType;
    public TPlayerLevelName prevLevel;
  }
}
