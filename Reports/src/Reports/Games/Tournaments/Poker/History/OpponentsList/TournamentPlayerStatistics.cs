namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
    /// <summary>
    /// One side's results in the drill-down of a pair of opponents, together or apart.
    /// </summary>
    internal class TournamentPlayerStatistics
    {
    }
}
