/*
 * Registers the Agents entry of the server explorer: GET_AGENTS_LIST loads BLAgentSummaryInfo
 * rows, BLAgentsFilter narrows them, and the "Agents (Server Explorer)" permission gates the
 * report. Every member is a get-only override read through ReportDescriptor, so the class holds no
 * state of its own.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentRevenueAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Agents
{
	/// <summary>
	/// The agents' summaries, with the cashier actions on the agents selected.
	/// </summary>
	public class AgentsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Agents";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_LIST;
		public override Type TargetObjectType => typeof(BLAgentSummaryInfo);
		public override Type FilterReportType => typeof(BLAgentsFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agents (Server Explorer)");
		/// <summary>
		/// Each read builds a new fixed-size array of new action objects, returned in the order
		/// listed; calling Add on the returned IList throws.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new SetAgentBalanceAjustmentAction(), new AgentRevenueAdjustmentAction(), new MakeAgentPaymentAction()
		};
	}
}
