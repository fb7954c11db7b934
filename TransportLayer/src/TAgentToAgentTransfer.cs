/*
 * Describes one transfer between two agents, agent and refAgent, with amount, direction,
 * initiator, comment and a nullable date.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToAgentTransfer : TIdentifiableTransportObject
  {
    public TAgentInfo agent;
    public TMoney amount;
    public string comment;
    public System.DateTime? date;
    public TGuid direction;
    public TUser initiator;
    public TAgentInfo refAgent;
  }
}
