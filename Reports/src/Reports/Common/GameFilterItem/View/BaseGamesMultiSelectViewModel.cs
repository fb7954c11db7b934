/*
 * Generic view model that loads category-grouped combo items into the grouped multi-selector. Each
 * item becomes a tree item under its group, carrying the item's key and display value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
    using System.Collections.Generic;

    class BaseGamesMultiSelectViewModel<TKey> : GroupedMultiSelectViewModel<TKey>
    {
        public void SetGames<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> items) where TItem : ComboDictionaryItem<TKey>
        {
            base.Init(items, (item, groupTreeItem) => new TreeMultiItemViewModel<TKey>(groupTreeItem, item.Key, item.Value));
        }
    }
}
