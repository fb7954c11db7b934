/*
 * Registers the agent explorer's revenue adjustments report, which loads BLAgentAdjustmentRevenue
 * rows through GET_AGENT_REVENUE_ADJUSTMENT with a BLAgentAdjustmentRevenueFilter; it declares no
 * actions.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The revenue adjustments of the explorer's agent.
	/// </summary>
	public class AgentRevenueAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Revenue adjustments";
		/// <summary>
		/// Kept apart from the cash adjustments report, which uses GET_AGENT_BALANCE_ADJUSTMENTS
		/// and BLAgentAdjustment; swapping the two method ids would load the other report's rows.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_ADJUSTMENT;
		public override Type TargetObjectType => typeof(BLAgentAdjustmentRevenue);
		public override Type FilterReportType => typeof(BLAgentAdjustmentRevenueFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent revenue adjustments (Agent Explorer)");
	}
}
