/*
 * Registers the agent explorer's cash adjustments report, which loads BLAgentAdjustment rows
 * through GET_AGENT_BALANCE_ADJUSTMENTS with a BLAgentBalanceAdjustmentFilter; it does not
 * override ActionTree.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The cash adjustments of the explorer's agent.
	/// </summary>
	public class AgentCashAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Cash adjustments";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_BALANCE_ADJUSTMENTS;
		public override Type TargetObjectType => typeof(BLAgentAdjustment);
		/// <summary>
		/// These are balance adjustments, not revenue adjustments; the revenue adjustments report
		/// has its own descriptor, method id and filter, so the two must not be swapped.
		/// </summary>
		public override Type FilterReportType => typeof(BLAgentBalanceAdjustmentFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent cash adjustments (Agent Explorer)");
	}
}
