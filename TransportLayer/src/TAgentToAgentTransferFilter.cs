/*
 * Extends TWalletsFilter for agent-to-agent transfers: agent ids, login masks for agent, ref agent
 * and initiator, amount and date ranges, faces and directions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToAgentTransferFilter : TWalletsFilter
  {
    public TGuid[] agentIds;
    public string agentLoginMask;
    public TDecimalRange amountRange;
    public TDateRange datePeriod;
    public string[] faces;
    public string initiatorLoginMask;
    public string refAgentLoginMask;
    public TGuid[] transferDirection;
  }
}
