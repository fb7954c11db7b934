using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    /// <summary>
    /// Sent when the all-in-or-fold option of a table-group editor is checked or unchecked.
    /// </summary>
    internal class AllInOrFoldOptionEnableChangedMessage : BaseOptionCheckedMessage
    {
        public AllInOrFoldOptionEnableChangedMessage(bool optionChecked) : base(optionChecked)
        {
        }
    }
}
