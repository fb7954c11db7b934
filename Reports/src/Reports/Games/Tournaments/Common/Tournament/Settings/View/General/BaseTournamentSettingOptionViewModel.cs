using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General
{
    /// <summary>
    /// A checkable option of the tournament settings editor: checked from the setting it is
    /// given, and on save written to the setting when checked, or cleared from it when not.
    /// </summary>
    internal abstract class BaseTournamentSettingOptionViewModel : CheckOptionViewModel
    {
        protected TournamentSettingsBean bean;
        protected BLBaseTournamentSetting tournamentSetting;

        protected BaseTournamentSettingOptionViewModel(TounamentSettingOptionType optionType)
        {
            OptionType = optionType;
        }

        public TounamentSettingOptionType OptionType { get; }

        protected override WebDocPageUrl WebDocPageUrl => bean.WebDocPageUrl;

        public virtual void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;
        }

        public void SetTournamentSetting(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
            OptionChecked = CalcCheckOption(tournamentSetting);
        }

        public void Save()
        {
            if (OptionChecked)
            {
                SaveInternal();
            }
            else
            {
                Reset();
            }
        }

        /// <summary>
        /// The check of a new setting.
        /// </summary>
        public abstract void SetDefault();

        protected abstract bool CalcCheckOption(BLBaseTournamentSetting tournamentSetting);

        protected abstract void SaveInternal();

        protected abstract void Reset();
    }
}
