/*
 * Registers the agent explorer's balance summary report. Its BLAgentBalanceSummary rows are loaded
 * through GET_AGENTS_SUMMARY_BALANCE and narrowed by an AccountingFilter. Every member is a
 * stateless override, so any instance of the descriptor behaves like any other.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.Summary;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The balance summary of the explorer's agent for the chosen period, one line per operation type.
	/// </summary>
	public class AgentBalanceSummaryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Summary";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_SUMMARY_BALANCE;
		public override Type TargetObjectType => typeof(BLAgentBalanceSummary);
		public override Type FilterReportType => typeof(AccountingFilter);
		/// <summary>
		/// The property is expression-bodied, so each read builds a new PermissionsInfo; no other
		/// descriptor here uses this permission name.
		/// </summary>
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent balance summary (Agent Explorer)");
	}
}
