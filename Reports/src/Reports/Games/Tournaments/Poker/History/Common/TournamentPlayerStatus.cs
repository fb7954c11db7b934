namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Status of a player in a tournament; TournamentPlayerStatusEnumConverter maps each to the server's id.
    /// </summary>
    internal enum TournamentPlayerStatus
    {
        Registered,
        Unregistered,
        Finished,
        FinishedNotPlayed,
        Cancaled,
        CancaledNotPlayed,
        KickedOut,
        KickedOutNotPlayed
    }
}
