/*
 * Extends TWalletsFilter for agent-to-player transfers: agent and player ids, a player login,
 * login masks, amount and date ranges, faces, directions and one transferId.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentToPlayerTransferFilter : TWalletsFilter
  {
    public TGuid[] agentIds;
    public string agentLoginMask;
    public TDecimalRange amountRange;
    public TDateRange datePeriod;
    public string[] faces;
    public string initiatorLoginMask;
    public TGuid[] playerIds;
    public TPlayerLogin playerLogin;
    public TGuid[] transferDirection;
    public TGuid transferId;
  }
}
