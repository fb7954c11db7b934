/*
 * Offers rake structures as GUID items and holds the one chosen by key. SetItems replaces the list
 * and clears a chosen key that the new list lacks, and validation of SelectedKey reports an empty
 * choice unless AllowNullItem is set. A caller can set SelectedKey before or after SetItems, but a
 * key set first survives only if the later list contains it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure
{
    /// <summary>
    /// The rake structures from which an editor picks one. With AllowNullItem, "none" is a choice
    /// too; without it, no choice is an error.
    /// </summary>
    internal class RakeStructureSingleSelectionViewModel : BaseValidateViewModel
    {
        /// <summary>
        /// Starts as an empty collection, so Items is never null before the first SetItems.
        /// </summary>
        private ObservableCollection<GuidItemViewModel> items = new ObservableCollection<GuidItemViewModel>();
        private BLBaseGUID selectedKey;

        public RakeStructureSingleSelectionViewModel(RakeStructureNavigationService navigationService)
        {
            NavigationService = navigationService;
        }

        public RakeStructureNavigationService NavigationService { get; }

        /// <summary>
        /// Has no initializer, so it starts false and a new selector treats an empty choice as an
        /// error until a caller sets it.
        /// </summary>
        public bool AllowNullItem { get; set; }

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
        /// The rake structures offered, by name; a selection that is not among them is dropped.
        /// </summary>
        public void SetItems(IEnumerable<BLEntityItem> rakeStructures)
        {
            // Items is replaced before the check below, so the check reads the new list.
            Items = ComboUtils.GetGuidItemViewModels(rakeStructures.Select(item => new KeyValuePair<BLBaseGUID, string>(item.Guid, item.Name)));
            // Keys are compared with Equals. For example, with key X chosen and a new list of Y
            // and Z, SelectedKey becomes null; an empty list drops any choice.
            if (SelectedKey != null && !Items.Any(item => item.Key.Equals(SelectedKey)))
            {
                SelectedKey = null;
            }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only SelectedKey is checked; any other property name yields no errors.
            if (propertyName == nameof(SelectedKey) && !AllowNullItem && SelectedKey == null)
            {
                yield return new ValidationError("Choose a rake structure");
            }
        }
    }
}
