namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A row of getPlayersRestrictions: the player and the types of the limits set for him.
  /// </summary>
  public class TPlayersRestrictionsReport : TIdentifiableTransportObject
  {
    public TGuid[] limitTypes;
    public TPublicPlayerInfo player;
  }
}
