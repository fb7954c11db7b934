namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common
{
    /// <summary>
    /// The game family of a tournament setting, which decides its settings class and transport.
    /// </summary>
    internal enum TournamentType
    {
        Poker,
        Chinese
    }
}
