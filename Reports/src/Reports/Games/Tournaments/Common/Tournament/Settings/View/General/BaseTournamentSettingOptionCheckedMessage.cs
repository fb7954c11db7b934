using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// Sent when an option of the tournament settings editor is checked or unchecked.
    /// </summary>
    internal abstract class BaseTournamentSettingOptionCheckedMessage : BaseOptionCheckedMessage
    {
        protected BaseTournamentSettingOptionCheckedMessage(TounamentSettingOptionType optionType, bool optionChecked)
            : base(optionChecked)
        {
            OptionType = optionType;
        }

        public TounamentSettingOptionType OptionType { get; }
    }
}
