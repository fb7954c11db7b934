namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// Whether a quick seat block is shown to the players; the server names each by an id of its
    /// constants.
    /// </summary>
    internal enum QuickSeatBlockStatus
    {
        Active,
        Inactive,
    }
}
