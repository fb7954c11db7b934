/*
 * Holds the detail figures for one player pair: a hand count, the linked IPs, and tournament
 * statistics for each side, split into games played together and games played apart.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    internal class TournamentOpponentStatisticsDetails
    {
        public long HandsNumber { get; set; }
        public IReadOnlyList<OpponentIp> LinkedIps { get; set; }
        public TournamentPlayerStatistics PlayerTogether { get; set; }
        public TournamentPlayerStatistics OpponentTogether { get; set; }
        public TournamentPlayerStatistics PlayerApart { get; set; }
        public TournamentPlayerStatistics OpponentApart { get; set; }
    }
}
