/*
 * View-model state for picking one jackpot: a replaceable list of GUID-keyed items, the key
 * currently chosen, and the jackpot navigation service given at construction. Both settable
 * properties go through the base's SetPropertyValue.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Services;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Jackpot
{
    /// <summary>
    /// The jackpots a windfall can be linked to, and the one chosen.
    /// </summary>
    internal class JackpotSingleSelectionViewModel : BaseViewModel
    {
        private ObservableCollection<GuidItemViewModel> items = new ObservableCollection<GuidItemViewModel>();
        /// <summary>
        /// The chosen jackpot's key. Nothing here checks it against Items, and it stays null until
        /// it is set.
        /// </summary>
        private BLBaseGUID selectedKey;

        public JackpotSingleSelectionViewModel(JackpotNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public JackpotNavigationService NavigationService { get; }

        public ObservableCollection<GuidItemViewModel> Items
        {
            get => items;
            set => SetPropertyValue(ref items, value);
        }

        public BLBaseGUID SelectedKey
        {
            get => selectedKey;
            set => SetPropertyValue(ref selectedKey, value);
        }
    }
}
