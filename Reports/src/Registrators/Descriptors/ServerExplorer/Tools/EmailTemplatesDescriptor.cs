/*
 * Describes the email templates report, with BLTemplate rows loaded through GET_MAIL_TEMPLATES and
 * filtered by BLMailTemplatesFilter. PlayerMailingListDescriptor nests a fresh instance of it as
 * its only child report.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates.State;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class EmailTemplatesDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Email templates";
		public override MethodId LoadingMethodId => MethodIdCM.GET_MAIL_TEMPLATES;
		/// <summary>
		/// The only descriptor in this set that overrides VisibleFilter, setting it to true.
		/// </summary>
		public override bool VisibleFilter => true;
		public override Type TargetObjectType => typeof(BLTemplate);
		public override Type FilterReportType => typeof(BLMailTemplatesFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Email templates (Server Explorer)");
		/// <summary>
		/// Separators put edit, delete and the enable/disable pair into three groups. Edit is also
		/// named as the default action below.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new EditTemplateAction(), new ActionSeparator(),
			new DeleteEmailTemplateAction(), new ActionSeparator(),
			new EnableEmailTemplateAction(), new DisableEmailTemplateAction()
		};
		public override Type DefaultActionType => typeof(EditTemplateAction);
	}
}
