namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// A transfer of money from one player to another (a P2P transfer), with its status and type.
  /// </summary>
  public class TPlayerToPlayerTransfer : TIdentifiableTransportObject
  {
    public TMoney amount;
    public string comment;
    public System.DateTime? date;
    public TPlayer receiver;
    public TPlayer sender;
    public TGuid status;
    public TGuid transferType;
  }
}
