namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    /// <summary>
    /// The chosen game allows the all-in-or-fold option or rules it out.
    /// </summary>
    internal class AllInOrFoldOptionEnabledMessage : BaseOptionEnabledMessage
    {
        public AllInOrFoldOptionEnabledMessage(bool optionEnabled) : base(optionEnabled)
        {
        }
    }
}
