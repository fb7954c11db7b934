/*
 * Sets up the quick seat blocks list with no filter shown: FilterReportType is BLEmptyFilter and
 * VisibleFilter is false. It offers six action entries grouped by separators, and has no Feature
 * attribute and no child reports.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The blocks of the clients' quick seat lobby, with the editor of a block's category, the
	/// change of their status and deletion.
	/// </summary>
	public class QuickSeatBlocksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Quick seats";

		/// <summary>
		/// This is the only LIST_ method id among these descriptors; the others load through GET_
		/// ids.
		/// </summary>
		public override MethodId LoadingMethodId => MethodIdCM.LIST_QUICK_SEAT_BLOCKS;

		public override Type TargetObjectType => typeof(QuickSeatBlockReport);

		public override Type FilterReportType => typeof(BLEmptyFilter);

		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Quick seats (Server Explorer)");

		public override bool VisibleFilter => false;

		/// <summary>
		/// There are three groups split by separators. Editing the category, which is also the
		/// default action, comes first, then activating and deactivating, then deletion on its own.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
		{
			new EditQuickSeatCategoryAction(),
			new ActionSeparator(),
			new ActivateQuickSeatBlocksAction(),
			new DeactivateQuickSeatBlocksAction(),
			new ActionSeparator(),
			new DeleteQuickSeatBlockAction()
		};

		public override Type DefaultActionType => typeof(EditQuickSeatCategoryAction);
	}
}
