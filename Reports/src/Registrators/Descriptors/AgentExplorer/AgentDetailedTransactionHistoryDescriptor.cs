/*
 * Registers the agent explorer's detailed transaction history report:
 * BLAgentDetailedTransactionHistory rows loaded through GET_AGENT_DETAILED_TRANSACTION_HISTORY and
 * filtered by BLAgentDetailedTransactionHistoryFilter.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// Every movement of the agent's money, filtered by operation type, wallet, period and amounts.
	/// </summary>
	public class AgentDetailedTransactionHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Detailed transaction history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_DETAILED_TRANSACTION_HISTORY;
		public override Type TargetObjectType => typeof(BLAgentDetailedTransactionHistory);
		/// <summary>
		/// No other descriptor here reuses this filter type, whereas AccountingFilter is shared by
		/// the balance summary and nested balance reports.
		/// </summary>
		public override Type FilterReportType => typeof(BLAgentDetailedTransactionHistoryFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent detailed transaction history (Agent Explorer)");
	}
}
