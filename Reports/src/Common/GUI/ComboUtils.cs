using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DictionaryService;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// Builds the entries of a WPF combo box from a dictionary of values and their captions.
    /// </summary>
    public static class ComboUtils
    {
        public static ObservableCollection<ItemViewModel<T>> GetItemViewModels<T>(IEnumerable<KeyValuePair<T, string>> names)
        {
            return new ObservableCollection<ItemViewModel<T>>(names.Select(pair => new ItemViewModel<T>(pair.Key, pair.Value)));
        }

        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(IEnumerable<KeyValuePair<BLBaseGUID, string>> names)
        {
            return new ObservableCollection<GuidItemViewModel>(names.Select(pair => new GuidItemViewModel(pair.Key, pair.Value)));
        }

        /// <summary>
        /// The entries of a server list of named objects, by id and name.
        /// </summary>
        public static ObservableCollection<GuidItemViewModel> GetGuidItemViewModels(IEnumerable<BLEntityItem> items)
        {
            return new ObservableCollection<GuidItemViewModel>(items.Select(item => new GuidItemViewModel(item.Guid, item.Name)));
        }
    }
}
