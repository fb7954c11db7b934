namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common
{
    /// <summary>
    /// Attributes a poker tournament can carry; the server names each by an id of its constants.
    /// </summary>
    internal enum TournamentAttribute
    {
        AllInOrFold,
        AllInTournament,
        ButtonBlind,
        DealMaking,
        Flipout,
        Seats10Max,
        TournamentJackpot
    }
}
