/*
 * Sit'n'go variant of the tournament table chat action. It only overrides the Permission string
 * and leaves message sending to the base action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables
{
    internal class SendChatMessageSitNGoTableAction : SendChatMessageTournamentTableAction
    {
        protected override string Permission
        {
            get { return "Send message to sit'n'go tables chat (Sit'n'Go Explorer)"; }
        }
    }
}
