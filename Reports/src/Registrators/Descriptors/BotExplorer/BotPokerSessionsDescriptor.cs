/*
 * Registers the bot explorer's poker sessions report. It reuses the player loading method
 * GET_PLAYER_POKER_TABLE_HISTORY, with PokerGameSessionReport rows, a player session filter and an
 * explicit list type. One child report, the bot poker hands descriptor, sits below it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.BotExplorer
{
	/// <summary>
	/// The bot's sessions at poker tables, loaded as a player's are, with the bot's hands at the
	/// table below.
	/// </summary>
	public class BotPokerSessionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Poker sessions";
		public override MethodId LoadingMethodId => MethodIdCM.GET_PLAYER_POKER_TABLE_HISTORY;
		public override Type TargetObjectType => typeof(PokerGameSessionReport);
		public override Type FilterReportType => typeof(PlayerPokerGameSessionsReportFilter);
		/// <summary>
		/// The only descriptor here that overrides ListType, naming PlayerPokerGameSessionsList
		/// alongside the row type.
		/// </summary>
		public override Type ListType => typeof(PlayerPokerGameSessionsList);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Bot poker sessions (Bot Explorer)");

		/// <summary>
		/// Returns a new one-entry array on each read, so the child descriptor is created again
		/// every time the tree is read.
		/// </summary>
		public override ICollection<ITreeConfigReportItem> ReportTree =>
			new ITreeConfigReportItem[] { new BotPokerHandsDescriptor() };
	}
}
