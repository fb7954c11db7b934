namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common
{
    /// <summary>
    /// The options of the table-group editor that the user checks on or off.
    /// </summary>
    internal enum PokerTableGroupOptionType
    {
        RunItTwice,
        BadBeatJackpot,
        Password,
        Ante,
        Straddle,
        Restraddle,
        Cap,
        Flipout,
        AllInOrFold,
        Anonymous,
        Disconnection,
        AllInCashout
    }
}
