/*
 * Immutable pair of a player's nickname and an optional entry number, which
 * TournamentPlayerNickNameValueFormatter renders together.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class TournamentPlayerNickName
    {
        public TournamentPlayerNickName(string nickname, int? entry)
        {
            NickName = nickname;
            Entry = entry;
        }

        public string NickName { get; }
        public int? Entry { get; }
    }
}
