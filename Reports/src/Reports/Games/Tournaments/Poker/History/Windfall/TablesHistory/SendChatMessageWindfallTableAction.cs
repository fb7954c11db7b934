/*
 * Sends chat to windfall tables, needing its own permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
	internal class SendChatMessageWindfallTableAction : SendChatMessageTournamentTableAction
	{
		protected override string Permission => "Send message to windfall tables chat (Windfall Explorer)";
	}
}
