namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// How the client shows a quick seat block: a list of games, a seating wizard or a link.
    /// </summary>
    internal enum QuickSeatUiType
    {
        GamesList,
        SeatingWizard,
        DirectLink,
    }
}
