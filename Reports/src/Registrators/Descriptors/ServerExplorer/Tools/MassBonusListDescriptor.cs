/*
 * Describes the mass bonus list report, with BLBonusList as list type and BLBonusListRecord as
 * target type. It is loaded by GET_BONUS_MAILING_LIST and filtered by BLBonusListFilter. Like the
 * other mailing lists it uses MailingListReportContext and OpenExplorerAction, and its bonus
 * actions come before the shared selection actions.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.MailingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.MassBonusList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Tools.PlayerMailingList;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools
{
	public class MassBonusListDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Mass bonus list";
		public override Type ListType => typeof(BLBonusList);
		public override MethodId LoadingMethodId => MethodIdCM.GET_BONUS_MAILING_LIST;
		public override Type TargetObjectType => typeof(BLBonusListRecord);
		public override Type FilterReportType => typeof(BLBonusListFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Mass bonus list");
		public override Type ReportContexType => typeof(MailingListReportContext);
		public override Type DefaultActionType => typeof(OpenExplorerAction);
		/// <summary>
		/// Three bonus and award actions come first, each followed by a separator. The remaining
		/// eight entries are the same, separator included and in the same order, as the selection
		/// entries in AffiliateMailingList and PlayerMailingListDescriptor.
		/// </summary>
		public override IList<ITreeConfigActionItem?> ActionTree => new ITreeConfigActionItem[]
		{
			new GiveBonusForMassBonusListAction(), new ActionSeparator(),
			new AwardPlayerMultiAction(), new ActionSeparator(),
			new MassBonusListAction(), new ActionSeparator(),
			new CheckSelectionAction(), new UncheckSelectionAction(), new InvertSelectionAction(), new ActionSeparator(),
			new CheckPageSelectionAction(), new UncheckPageSelectionAction(), new CheckAllSelectionAction(),
			new UncheckAllSelectionAction()
		};
	}
}
