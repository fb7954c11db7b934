/*
 * Registers the agent explorer's report of transfers between the agent and the agents it refers,
 * loading BLTransfersToAgentForAgent rows through GET_AGENT_TO_AGENT_TRANSFERS with the matching
 * filter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The transfers between the explorer's agent and the agents it refers.
	/// </summary>
	public class AgentTransfersToAgentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Transfers to agents";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_AGENT_TRANSFERS;
		/// <summary>
		/// Shares its namespace with the transfer action of the referred agents report, but
		/// declares no actions of its own; transfers are created from that report.
		/// </summary>
		public override Type TargetObjectType => typeof(BLTransfersToAgentForAgent);
		public override Type FilterReportType => typeof(BLTransfersToAgentForAgentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent transfers to agents (Agent Explorer)");
	}
}
