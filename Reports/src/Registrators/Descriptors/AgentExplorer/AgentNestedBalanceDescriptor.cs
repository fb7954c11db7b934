/*
 * Registers the agent explorer's nested balance report: BLAgentsNestedBalanceForAgent rows loaded
 * through GET_AGENTS_NESTED_BALANCE, with no actions declared.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Accounting.AgentsNestedBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The balances of the explorer's agent and of the agents below it for the chosen period.
	/// </summary>
	public class AgentNestedBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Nested balance";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_NESTED_BALANCE;
		public override Type TargetObjectType => typeof(BLAgentsNestedBalanceForAgent);
		/// <summary>
		/// The balance summary report uses the same AccountingFilter, so a change to this filter
		/// type affects both reports; only the loading method and the row type tell the two apart.
		/// </summary>
		public override Type FilterReportType => typeof(AccountingFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent nested balance (Agent Explorer)");
	}
}
