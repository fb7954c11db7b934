/*
 * Describes the SMS providers report, which is nested under the player notifications report, with
 * SmsProviderReport rows loaded by GET_SMS_PROVIDERS. Its one action, EditSmsProviderAction, is
 * also its default action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class SmsProviderDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "SMS providers";
		public override MethodId LoadingMethodId => MethodIdCM.GET_SMS_PROVIDERS;
		public override Type TargetObjectType => typeof(SmsProviderReport);
		/// <summary>
		/// BLEmptyFilter is given as the filter type, the only descriptor in this set to do so.
		/// </summary>
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("SMS providers (Server Explorer)");
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditSmsProviderAction()
		};
		public override Type DefaultActionType => typeof(EditSmsProviderAction);
	}
}
