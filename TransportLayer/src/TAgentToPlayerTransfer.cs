/*
 * Describes one transfer between an agent and a player, with amount, direction, initiator, comment
 * and a nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToPlayerTransfer : TIdentifiableTransportObject
  {
    public TAgentInfo agent;
    public TMoney amount;
    public string comment;
    public System.DateTime? date;
    public TGuid direction;
    public TUser initiator;
    public TPlayer player;
  }
}
