/*
 * Registers the agent explorer's payments report, which loads BLAgentPaymentForAgent rows through
 * GET_AGENT_REVENUE_PAYMENTS with a BLAgentRevenuePaymentsFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The revenue payments made to the explorer's agent.
	/// </summary>
	public class AgentPaymentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Payments";
		/// <summary>
		/// The title says payments, while the method id and the filter say revenue payments; both
		/// names belong to this one report, so search for either name when changing it.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_PAYMENTS;
		public override Type TargetObjectType => typeof(BLAgentPaymentForAgent);
		public override Type FilterReportType => typeof(BLAgentRevenuePaymentsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent payments (Agent Explorer)");
	}
}
