/*
 * Single-select view model that shows grouped game categories as a tree. It can be filled directly
 * from a GamesSingleSelector.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
    using Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem;
    using Com.Torsatra.ServiceManager.Reports.Common.GUI;
    using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.BaseUI;

    class GameTypeSingleSelectViewModel : GroupedSingleSelectViewModel<string>
    {
        public void SetGames(GamesSingleSelector selector)
        {
            // Items are loaded first. The selector's game name is applied as the selected key only
            // afterwards.
            this.SetGames(selector.GameCategoriesDictionary);
            base.SelectedKey = selector.SelectedGameName;
        }

        public void SetGames(IReadOnlyDictionary<string, IReadOnlyList<ComboDictionaryItem<string>>> items)
        {
            base.Init(items, item => new TreeItemViewModel<string>(item.Key, item.Value));
        }
    }
}
