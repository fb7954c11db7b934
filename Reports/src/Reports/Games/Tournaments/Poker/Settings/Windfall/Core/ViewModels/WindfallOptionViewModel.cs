using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.CheckOption;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    /// <summary>
    /// A checkable option of the windfall setting editor: checked from the setting it is shown,
    /// and on save written to the setting when checked, or cleared from it when not.
    /// </summary>
    internal abstract class WindfallOptionViewModel : CheckOptionViewModel
    {
        private WebDocPageUrl webDocPageUrl;

        protected WindfallOptionViewModel(WindfallOptionType optionType)
        {
            OptionType = optionType;
        }

        public WindfallOptionType OptionType { get; }

        protected override WebDocPageUrl WebDocPageUrl => webDocPageUrl;

        public void Init(PokerWindfallSettingsBean bean)
        {
            webDocPageUrl = bean.WebDocPageUrl;
        }

        public void SetSettings(PokerWindfallSetting windfallSetting)
        {
            OptionChecked = CalcCheckOption(windfallSetting);
            InitCheckedOption(windfallSetting);
        }

        public void Save(PokerWindfallSetting windfallSetting)
        {
            if (OptionChecked)
            {
                SaveInternal(windfallSetting);
            }
            else
            {
                Reset(windfallSetting);
            }
        }

        protected abstract bool CalcCheckOption(PokerWindfallSetting windfallSetting);

        /// <summary>
        /// Shows the option's own values of the setting.
        /// </summary>
        protected abstract void InitCheckedOption(PokerWindfallSetting windfallSetting);

        protected abstract void SaveInternal(PokerWindfallSetting windfallSetting);

        protected abstract void Reset(PokerWindfallSetting windfallSetting);
    }
}
