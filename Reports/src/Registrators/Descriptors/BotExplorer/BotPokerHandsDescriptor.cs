using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
	/// <summary>
	/// The bot's hands at a poker table, opened in the detailed hand history from the chosen one on.
	/// </summary>
	public class BotPokerHandsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Poker hands";
		public override MethodId LoadingMethodId => MethodIdCM.GET_BOT_POKER_HAND_HISTORY;
		public override Type TargetObjectType => typeof(BLBotPokerHand);
		public override Type FilterReportType => typeof(BLBotPokerHandFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bot poker hands (Bot Explorer)");

		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[]
			{
				new ViewDetailedHandHistoryForBotAction(),
			};

		public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForBotAction);

		/// <summary>
		/// The hands at the table of the session selected in the bot's poker sessions.
		/// </summary>
		public override void SetParentRows(BLReportBaseFilter filter, IReadOnlyList<BLBase> parentRows, string parentQueryId)
		{
			if (parentRows.Count > 0)
				((BLBotPokerHandFilter)filter).TableId = ((PokerGameSessionReport)parentRows[0]).TableId;
		}
	}
}
