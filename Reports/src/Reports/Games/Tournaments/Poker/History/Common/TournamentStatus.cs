namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    /// <summary>
    /// Status of a tournament run; TournamentStatusEnumConverter maps each to the server's id.
    /// </summary>
    internal enum TournamentStatus
    {
        Unknown,
        Created,
        Announced,
        Registering,
        LateRegistration,
        Seating,
        Dealing,
        Running,
        Paused,
        Completed,
        Cancelling,
        CanceledBeforeStart,
        CanceledAfter,
        CanceledNotPaid
    }
}
