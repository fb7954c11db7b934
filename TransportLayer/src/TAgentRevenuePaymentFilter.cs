/*
 * Narrows TWalletsFilter by agent ids, agent networks, a login mask and a report date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  public class TAgentRevenuePaymentFilter : TWalletsFilter
  {
    public TGuid[] agentIds;
    public string[] agentNetwork;
    public string loginMask;
    public TDateRange reportDate;
  }
}
