/*
 * Describes the affiliate mailing list report, whose list type is BLWmMailingList and target type
 * BLWmMailingListRecord. It is loaded by GET_WM_MAILING_LIST and filtered by
 * BLAffiliateMailingListFilter. It shares MailingListReportContext and OpenExplorerAction with the
 * player and mass bonus lists. Its action tree pairs one send-mail action with check, uncheck and
 * invert actions over the selection, the page and everything.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Tools.AffiliateMailingList;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class AffiliateMailingList : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Affiliate mailing list";
		public override Type ListType => typeof(BLWmMailingList);
		public override MethodId LoadingMethodId => MethodIdCM.GET_WM_MAILING_LIST;
		public override Type TargetObjectType => typeof(BLWmMailingListRecord);
		public override Type FilterReportType => typeof(BLAffiliateMailingListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Affiliate mailing list");
		public override Type ReportContexType => typeof(MailingListReportContext);
		public override Type DefaultActionType => typeof(OpenExplorerAction);

		/// <summary>
		/// Separators split the tree into three groups in array order: sending, then selection
		/// toggles, then page and all-row toggles.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree =>
			new ITreeConfigActionItem[]
				{
					new SendMailToAffiliatesAction(), new ActionSeparator(),
					new CheckSelectionAction(), new UncheckSelectionAction(), new InvertSelectionAction(),
					new ActionSeparator(),
					new CheckPageSelectionAction(), new UncheckPageSelectionAction(), new CheckAllSelectionAction(),
					new UncheckAllSelectionAction()
				};
	}
}
