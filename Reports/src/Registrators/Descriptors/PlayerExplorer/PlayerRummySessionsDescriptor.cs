/*
 * Describes the Player Explorer report of the player's rummy table sessions. Rows load through
 * GET_PLAYER_RUMMY_TABLE_HISTORY as BLPlayerRummyTable objects kept in a PlayerRummyTablesList,
 * and each row has two actions, of which the hand history one is the default.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer
{
	/// <summary>
	/// The player's sessions at rummy tables, each opened in the detailed hand history.
	/// </summary>
	public class PlayerRummySessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Rummy sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_RUMMY_TABLE_HISTORY;
		public override Type TargetObjectType => typeof(BLPlayerRummyTable);
		public override Type FilterReportType => typeof(BLRummyTableFilter);
		public override Type ListType => typeof(PlayerRummyTablesList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Player rummy sessions (Player Explorer)");

		/// <summary>
		/// Each read builds a new array with new action instances.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForRummySessionAction(), new ViewCaptchaHistoryRummyTableAction() };

		/// <summary>
		/// Names the first of the two ActionTree entries as the default action.
		/// </summary>
		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForRummySessionAction);
	}
}
