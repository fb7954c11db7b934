using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    /// <summary>
    /// The windfall setting editor: its names and descriptions by language, its tags and the
    /// jackpot it is linked to. Save writes them into the setting shown and hands it to the
    /// bean's Save; the window closes when the server took it.
    /// </summary>
    internal class PokerWindfallSettingsViewModel : AsyncSaveViewModel
    {
        private readonly PokerWindfallSettingsBean bean;
        private PokerWindfallSetting windfallSetting;

        public PokerWindfallSettingsViewModel(PokerWindfallSettingsBean bean, GeneralViewModel generalViewModel, JackpotAdditionalViewModel jackpotViewModel)
        {
            this.bean = bean;
            GeneralViewModel = generalViewModel;
            JackpotViewModel = jackpotViewModel;
            IsReadOnly = bean.IsReadOnly;
            SaveEnabled = !bean.IsReadOnly;
            if (bean.IsReadOnly)
            {
                // Before Init, which hands the read-only state to each language's row.
                generalViewModel.SetViewMode();
                jackpotViewModel.IsReadOnly = jackpotViewModel.JackpotSingleSelectionViewModel.IsReadOnly = true;
            }

            generalViewModel.Init(bean);
            jackpotViewModel.Init(bean);
        }

        public string Caption => bean.OperationType + " windfall settings";

        public GeneralViewModel GeneralViewModel { get; }

        public JackpotAdditionalViewModel JackpotViewModel { get; }

        public void SetSettings(PokerWindfallSetting setting)
        {
            windfallSetting = setting;
            GeneralViewModel.SetSettings(setting);
            JackpotViewModel.SetSettings(setting);
        }

        protected override async Task Save()
        {
            IReadOnlyList<LocalizedParametersViewModel> rows = GeneralViewModel.LocalizedTextViewModels;
            windfallSetting.Captions = Texts(rows, row => row.Name);
            windfallSetting.Descriptions = Texts(rows, row => row.Description);
            GeneralViewModel.Save(windfallSetting);
            JackpotViewModel.Save(windfallSetting);
            OnSave(await bean.Save(windfallSetting));
        }

        /// <summary>
        /// The texts typed, one a language; a language left empty has none.
        /// </summary>
        private static IReadOnlyList<BLLocalizedString> Texts(IEnumerable<LocalizedParametersViewModel> rows, System.Func<LocalizedParametersViewModel, string> text)
        {
            return rows.Where(row => !string.IsNullOrWhiteSpace(text(row)))
                .Select(row => new BLLocalizedString(row.Key) { Text = text(row).Trim() })
                .ToList();
        }
    }
}
