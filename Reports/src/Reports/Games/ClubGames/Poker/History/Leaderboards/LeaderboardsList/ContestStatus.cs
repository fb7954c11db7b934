namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList
{
    /// <summary>
    /// Status of one contest (leaderboard); the server names each by an id of its constants.
    /// </summary>
    internal enum ContestStatus
    {
        SeatPlayers,
        Completed,
    }
}
