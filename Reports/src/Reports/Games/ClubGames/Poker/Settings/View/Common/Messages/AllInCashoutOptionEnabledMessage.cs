namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    /// <summary>
    /// The chosen game allows the all-in cashout option or rules it out.
    /// </summary>
    internal class AllInCashoutOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public AllInCashoutOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
