/*
 * Describes the tamper tokens report in the server explorer's tools folder. BLTamperToken rows
 * come from GET_TAMPER_TOKENS_MAINTENANCE_REPORT, filtered by a
 * BLTamperTokensMaintenanceReportFilter, and two row actions are attached.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	/// <summary>
	/// Tamper tokens node: the tokens' status and comment, with renewal and the comment's edit.
	/// </summary>
	public class TamperTokensDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Tamper tokens";
		public override MethodId LoadingMethodId => MethodIdCM.GET_TAMPER_TOKENS_MAINTENANCE_REPORT;
		public override Type TargetObjectType => typeof(BLTamperToken);
		public override Type FilterReportType => typeof(BLTamperTokensMaintenanceReportFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tamper tokens (Server Explorer)");
		/// <summary>
		/// Unlike the promotions descriptors, this one declares its element type nullable. Each
		/// read yields a new array, with renewal first and comment editing second.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new RenewTokenAction(), new EditTamperTokenCommentAction()
		};
	}
}
