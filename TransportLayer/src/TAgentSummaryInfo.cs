namespace Com.Torsatra.ServiceManager.TransportLayer
{
  /// <summary>
  /// One agent's summary, as getAgentSummaryInfo returns it: the agent and its net revenue.
  /// </summary>
  public class TAgentSummaryInfo : TBaseTransportObject
  {
    public TAgentInfo agent;
    public TMoney netRevenue;
  }
}
