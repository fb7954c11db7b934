/*
 * Mirrors TAgentPlayersBalanceFilter. Here agentLogin, reportPeriod and wallet are optional, while
 * includeSubAgentsPlayers stays required.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
  [TClass(name = "AgentPlayersBalanceFilterView")]
  public class TAgentPlayersBalanceFilterView : TReportFilterView
  {
    [TOptionalField]
    [TField(name = "agentLogin", type = FieldType.Xsi)]
    public string agentLogin;

    /// <summary>
    /// A plain bool, so a new instance holds false.
    /// </summary>
    [TField(name = "includeSubAgentsPlayers", type = FieldType.Xsi)]
    public bool includeSubAgentsPlayers;

    [TOptionalField]
    [TField(name = "reportPeriod", type = FieldType.Xsi)]
    public TDateRange reportPeriod;

    [TOptionalField]
    [TField(name = "wallet", type = FieldType.Xsi)]
    public TGuid wallet;
  }
}
