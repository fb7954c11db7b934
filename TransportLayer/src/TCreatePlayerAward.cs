namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// An award of a medal to a player, with the admin's comment.
  /// </summary>
  public class TCreatePlayerAward : TIdentifiableTransportObject
  {
    public string comment;
    public TGuid medalId;
    public TGuid playerId;
  }
}
