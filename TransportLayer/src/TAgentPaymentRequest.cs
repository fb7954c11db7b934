/*
 * Names target agents by TGuid, with a comment, an email template id and a flag for including all
 * sub-agents.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentPaymentRequest : TIdentifiableTransportObject
  {
    public TGuid[] agentIds;
    public string comment;
    public TGuid emailTemplateGuid;
    public bool includeAllSubAgents;
  }
}
