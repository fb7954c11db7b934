using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo
{
	/// <summary>
	/// Summary row of one agent, the root object of the Agent Explorer; the cashier actions on
	/// the agent take the agent and its net revenue from it.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLAgentSummaryInfo : BLReportBase
	{
		protected BLAgentSummaryInfo(TAgentSummaryInfo transport, IServer server)
			: base(transport, server)
		{
			AgentInfo = new BLAgentInfo(transport.agent, server);
			// The row is the agent: the actions send its id.
			Guid = AgentInfo.Guid;
			NetRevenue = TLConverter.GetMoney(transport.netRevenue);
		}

		protected BLAgentSummaryInfo()
		{
		}

		public BLAgentInfo AgentInfo { get; }

		[CommonCategory, DisplayText("Agent")]
		public string AgentLogin => AgentInfo.Login;

		[CommonCategory, DisplayText("Full name")]
		public string FullName => AgentInfo.FullName;

		[CommonCategory, DisplayText("Status")]
		public TypesSelector Status => AgentInfo.Status;

		[CommonCategory, DisplayText("Net revenue"), EditMaskString(EditMaskKeys.Positive_Negative_decimal)]
		public Money NetRevenue { get; }

		public override string GetCaption()
		{
			return AgentLogin;
		}

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(AgentLogin), nameof(FullName), nameof(Status), nameof(NetRevenue) };
		}
	}
}
