/*
 * Report criteria for an agent's players balance: agent login, period, wallet, and whether
 * sub-agents' players are included. All four fields are required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "AgentPlayersBalanceFilter")]
  public class TAgentPlayersBalanceFilter : TReportFilter
  {
    [TField(name = "agentLogin", type = FieldType.Xsi)]
    public string agentLogin;

    [TField(name = "includeSubAgentsPlayers", type = FieldType.Xsi)]
    public bool includeSubAgentsPlayers;

    [TField(name = "reportPeriod", type = FieldType.Xsi)]
    public TDateRange reportPeriod;

    [TField(name = "wallet", type = FieldType.Xsi)]
    public TGuid wallet;
  }
}
