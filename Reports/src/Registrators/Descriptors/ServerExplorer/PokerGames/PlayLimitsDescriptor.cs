/*
 * Declares the simultaneous play limits report: PlayLimitReport rows loaded through
 * LIST_PLAY_LIMITS with a hidden BLEmptyFilter. It has manage, clone and delete actions, with
 * manage as the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The limits of simultaneous play (how many tables a player may sit at), managed, cloned and
	/// deleted from here.
	/// </summary>
	public class PlayLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Simultaneous play limits";
		public override MethodId LoadingMethodId => MethodIdCM.LIST_PLAY_LIMITS;
		public override Type TargetObjectType => typeof(PlayLimitReport);
		public override Type FilterReportType => typeof(BLEmptyFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Simultaneous play limits (Server Explorer)");
		/// <summary>
		/// Hidden to match BLEmptyFilter above, as in SlotTimeoutsSettingsDescriptor and
		/// PokerBlindStructuresDescriptor.
		/// </summary>
		public override bool VisibleFilter => false;

		/// <summary>
		/// The ActionSeparator at index 2 sets delete apart at index 3, after manage and clone at
		/// indexes 0 and 1.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ManagePlayLimitsAction(), new ClonePlayLimitAction(), new ActionSeparator(), new DeletePlayLimitAction() };

		public override Type DefaultActionType => typeof(ManagePlayLimitsAction);
	}
}
