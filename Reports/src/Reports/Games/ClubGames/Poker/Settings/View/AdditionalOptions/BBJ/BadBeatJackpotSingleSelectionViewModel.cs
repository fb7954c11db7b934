using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ.ExclusionList;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    /// <summary>
    /// The bad beat jackpots from which a table group picks one. With AllowNullItem, "none" is a
    /// choice too; without it, no choice is an error.
    /// </summary>
    internal class BadBeatJackpotSingleSelectionViewModel : BaseValidateViewModel
    {
        private ObservableCollection<GuidItemViewModel> items = new ObservableCollection<GuidItemViewModel>();
        private BLBaseGUID selectedKey;

        public BadBeatJackpotSingleSelectionViewModel(BadBeatJackpotNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public BadBeatJackpotNavigationService NavigationService { get; }

        public bool AllowNullItem { get; set; } = true;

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

        /// <summary>
        /// The jackpots offered, by name; a selection that is not among them is dropped.
        /// </summary>
        public void SetItems(IEnumerable<KeyValuePair<BLBaseGUID, string>> jackpots)
        {
            Items = ComboUtils.GetGuidItemViewModels(jackpots);
            if (SelectedKey != null && !Items.Any(item => item.Key.Equals(SelectedKey)))
            {
                SelectedKey = null;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedKey) && !AllowNullItem && SelectedKey == null)
            {
                yield return new ValidationError("Choose a bad beat jackpot");
            }
        }
    }
}
