namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    /// <summary>
    /// The sections of the poker timeouts window, each with its help page.
    /// </summary>
    internal enum PokerTimeoutsSettingsType
    {
        Timeouts,
        Dealing,
        AnimationTime,
        BuyinObligation,
        InactivitySettings,
        Rematch,
    }
}
