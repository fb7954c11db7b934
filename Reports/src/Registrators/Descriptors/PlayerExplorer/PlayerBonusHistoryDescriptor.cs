/*
 * Describes the bonus history report of the Player Explorer. GET_PROMOTIONS_BONUS_HISTORY fills
 * BLPromoBonusHistoryForPlayer rows under a filter made for the player, and the single action
 * OpenPromotionAction works on a chosen row.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's promotion bonus history; a row opens the promotion that paid it.
	/// </summary>
	public class PlayerBonusHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Bonus history";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PROMOTIONS_BONUS_HISTORY;
		public override Type TargetObjectType => typeof(BLPromoBonusHistoryForPlayer);
		public override Type FilterReportType => typeof(BLPromotionsBonusHistoryForPlayerFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player bonus history (Player Explorer)");

		/// <summary>
		/// The class does not override DefaultActionType, so the only action here is not declared
		/// as the default. Each read creates a new array and a new action instance.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new OpenPromotionAction() };
	}
}
