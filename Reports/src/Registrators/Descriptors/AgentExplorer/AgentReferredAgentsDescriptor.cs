/*
 * Registers the agent explorer's referred agents report: BLAgentReferredAgent rows loaded through
 * GET_AGENT_REVENUE_FROM_AGENTS and filtered by BLAgentReferredAgentsFilter, with one action that
 * creates a transfer between agents.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredAgents;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The agents that the explorer's agent refers, with the transfer to or from one of them.
	/// </summary>
	public class AgentReferredAgentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Referred agents";
		/// <summary>
		/// The list is loaded by the revenue-from-agents method id, not by one named for referred
		/// agents; the title and the row type are what identify this report.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_FROM_AGENTS;
		public override Type TargetObjectType => typeof(BLAgentReferredAgent);
		public override Type FilterReportType => typeof(BLAgentReferredAgentsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent referred agents (Agent Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new CreateTransferBetweenAgentsAction() };
	}
}
