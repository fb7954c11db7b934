using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Common.Messages
{
    /// <summary>
    /// Sent when the straddle option of a table-group editor is checked or unchecked.
    /// </summary>
    internal class StraddleOptionEnableChangedMessage : BaseOptionCheckedMessage
    {
        public StraddleOptionEnableChangedMessage(bool optionChecked) : base(optionChecked)
        {
        }
    }
}
