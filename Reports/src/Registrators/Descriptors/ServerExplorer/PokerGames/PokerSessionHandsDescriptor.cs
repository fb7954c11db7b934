using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
	/// <summary>
	/// The hands of a player's poker session, with the player's cards and results, opened in the detailed
	/// hand history from the chosen one on.
	/// </summary>
	public class PokerSessionHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Session hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY;
		public override Type TargetObjectType => typeof(BLPlayerPokerHand);
		public override Type FilterReportType => typeof(BLPlayerPokerHandFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker game sessions (Server Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistory(),
				new ViewCaptchaHistoryPokerHandAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistory);

		/// <summary>
		/// The hands of the game session selected above.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			if (parentRows.Count > 0)
				((BLPlayerPokerHandFilter)filter).GameSessionId = parentRows[0].Guid;
		}
	}
}
