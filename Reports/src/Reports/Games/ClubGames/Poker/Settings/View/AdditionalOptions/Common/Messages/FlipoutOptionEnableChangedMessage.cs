using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    /// <summary>
    /// Sent when the flip-out option of a table-group editor is checked or unchecked.
    /// </summary>
    internal class FlipoutOptionEnableChangedMessage : BaseOptionCheckedMessage
    {
        public FlipoutOptionEnableChangedMessage(bool optionChecked) : base(optionChecked)
        {
        }
    }
}
