/*
 * Registers the agent explorer's payment means report: BLPaymentMeansListItem rows loaded through
 * GET_AGENTS_PAYMENT_MEANS_LIST and filtered with BLAgentsPaymentMeansListFilter, with two actions
 * that mark a payment means as active or as deleted.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The payment means stored for the explorer's agent, marked as active or deleted from here.
	/// </summary>
	public class AgentPaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Payment means";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENTS_PAYMENT_MEANS_LIST;
		public override Type TargetObjectType => typeof(BLPaymentMeansListItem);
		public override Type FilterReportType => typeof(BLAgentsPaymentMeansListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent payment means (Agent Explorer)");

		/// <summary>
		/// Active comes before deleted in the array. There is no separator and no default action
		/// type, and each read returns a new array.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new MarkPaymentMeansAsActiveAgentAction(), new MarkPaymentMeansAsDeletedAgentAction() };
	}
}
