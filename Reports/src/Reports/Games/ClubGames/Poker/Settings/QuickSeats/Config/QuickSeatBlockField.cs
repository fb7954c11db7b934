namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config
{
    /// <summary>
    /// The fields that a kind of quick seat block may show; the server names each by an id of its
    /// constants.
    /// </summary>
    internal enum QuickSeatBlockField
    {
        Banner,
        Description,
        Game,
        Header,
        NumberOfGames,
        Seats,
        Stakes,
        TournamentBuyInCost,
    }
}
