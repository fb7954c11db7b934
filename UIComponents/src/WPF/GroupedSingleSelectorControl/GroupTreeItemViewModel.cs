/*
 * Group node for the single selector that holds its leaf TreeItemViewModels. Because it implements
 * both IGroupedItemViewModel and IItemViewModel, template selection must test the grouped
 * interface first.
 */
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

public class GroupTreeItemViewModel<TKey> : BaseTreeItemViewModel, IGroupedItemViewModel<TreeItemViewModel<TKey>>, IItemViewModel
{
    public GroupTreeItemViewModel(string value) : base(value)
    {
        Items = new ObservableCollection<TreeItemViewModel<TKey>>();
    }
        
    public ObservableCollection<TreeItemViewModel<TKey>> Items { get; }
}
