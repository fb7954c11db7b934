namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks
{
    /// <summary>
    /// Status of a participant's rank in a contest; the server names each by an id of its
    /// constants.
    /// </summary>
    internal enum ContestRankStatus
    {
        Excluded,
        Paid,
        Unpaid,
    }
}
