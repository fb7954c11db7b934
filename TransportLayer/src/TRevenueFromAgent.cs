namespace Com.Torsatra.ServiceManager.TransportLayer
{
	/// <summary>
	/// Agent revenue from one referred agent: the referral of the agent by the referring agent.
	/// </summary>
	public class TRevenueFromAgent : TAbstractRevenue
	{
		public TAgentInfo agent;
		public TAgentInfo referredAgent;
	}
}
