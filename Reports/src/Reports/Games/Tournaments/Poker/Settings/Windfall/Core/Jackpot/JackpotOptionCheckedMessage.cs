using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot
{
    /// <summary>
    /// Sent when the windfall's jackpot option is checked or unchecked.
    /// </summary>
    internal class JackpotOptionCheckedMessage : BaseOptionCheckedMessage
    {
        public JackpotOptionCheckedMessage(bool optionChecked) : base(optionChecked)
        {
        }
    }
}
