namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// The kinds of block of a quick seat category; the server names each by an id of its
    /// constants.
    /// </summary>
    internal enum QuickSeatBlockType
    {
        ChineseTablesSmartTile,
        ChineseTablesWizard,
        DirectLink,
        PokerBoostSmartTile,
        PokerBoostWizard,
        PokerTablesSmartTile,
        PokerTablesWizard,
        RummyTablesSmartTile,
        RummyTablesWizard,
        TableList,
        TournamentList,
        WindfallsSmartTile,
        WindfallList,
    }
}
