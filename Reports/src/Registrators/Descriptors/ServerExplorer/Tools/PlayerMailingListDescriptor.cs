/*
 * Describes the player mailing list report, built like the affiliate and mass bonus lists around
 * MailingListReportContext and OpenExplorerAction. It is the only one of those three with a child
 * report: its ReportTree holds an EmailTemplatesDescriptor. Its action tree adds group include and
 * exclude, awarding and mail sending ahead of the shared selection actions.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class PlayerMailingListDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Player mailing list";
		public override Type ListType => typeof(BLMailingList);
		public override MethodId LoadingMethodId => MethodIdCM.GET_MAILING_LIST;
		public override Type TargetObjectType => typeof(BLMailingListRecord);
		public override Type FilterReportType => typeof(BLMailingListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player mailing list");
		public override Type ReportContexType => typeof(MailingListReportContext);
		public override Type DefaultActionType => typeof(OpenExplorerAction);
		/// <summary>
		/// Each read creates a fresh EmailTemplatesDescriptor, so the nested templates report is
		/// never one shared instance.
		/// </summary>
		public override ICollection<ITreeConfigReportItem?> ReportTree => new ITreeConfigReportItem[] { new EmailTemplatesDescriptor() };
		/// <summary>
		/// Fifteen entries, four of them separators. AwardPlayerMultiAction also appears in the
		/// MassBonusListDescriptor tree.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new IncludeToPlayerGroupsForMailingListAction(), new ExcludeFromPlayerGroupsForMailingListAction(),
			new ActionSeparator(), new AwardPlayerMultiAction(), new ActionSeparator(),
			new SendMailToPlayersAction(), new ActionSeparator(), new CheckSelectionAction(),
			new UncheckSelectionAction(), new InvertSelectionAction(), new ActionSeparator(), new CheckPageSelectionAction(),
			new UncheckPageSelectionAction(), new CheckAllSelectionAction(), new UncheckAllSelectionAction()
		};
	}
}
