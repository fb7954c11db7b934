namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// P2P referring settings: the server's, or a player's own (player set), with the campaign type,
  /// the status of the referring bonus and the server's description of the rewards.
  /// </summary>
  public class TPlayerReferringSettings : TBaseTransportObject
  {
    public TGuid bonusStatus;
    public TGuid campaignType;
    public TPlayer player;
    public TTextSource[] rewardsMemo;
  }
}
