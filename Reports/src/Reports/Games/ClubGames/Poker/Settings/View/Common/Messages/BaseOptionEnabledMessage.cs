namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages
{
    /// <summary>
    /// Sent by the table-group editor's game page when the chosen game allows an option or rules
    /// it out.
    /// </summary>
    internal abstract class BaseOptionEnabledMessage
    {
        protected BaseOptionEnabledMessage(bool optionEnabled)
        {
            OptionEnabled = optionEnabled;
        }

        public bool OptionEnabled { get; }
    }
}
