/*
 * Shared base for the grouped selectors. It holds the top-level Items and a filter mask that
 * ClearFilterCommand resets to null. It derives search-box visibility and the expand-all flag from
 * the count that each subclass reports through GetItemsCount.
 */
using System.Collections.ObjectModel;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;

public abstract class GroupedSelectorViewModel<TTreeItem> : BaseValidateViewModel, IGroupedSelectorViewModel
    where TTreeItem : BaseTreeItemViewModel
{
    private const int THRESHOLD_COUNT = 10;
    private const int MAX_VISIBLE_ITEMS = 18;
    private string filterMask;
    private bool expandedAll;

    protected GroupedSelectorViewModel()
    {
        Items = new ObservableCollection<TTreeItem>();
        ClearFilterCommand = new DelegateCommand(ClearFilter);
    }

    public DelegateCommand ClearFilterCommand { get; }

    public ObservableCollection<TTreeItem> Items { get; }

    public string FilterMask
    {
        get => filterMask;
        set => SetPropertyValue(ref filterMask, value);
    }

    public bool IsVisibleSearchBox
    {
        // Computed on each read rather than stored, so bindings see a new value only when
        // UpdateVisibleSearchBoxProperty raises the notification.
        get => GetItemsCount() >= THRESHOLD_COUNT;
    }

    public bool ExpandedAll
    {
        get => expandedAll;
        private set => SetPropertyValue(ref expandedAll, value);
    }

    private void ClearFilter()
    {
        FilterMask = null;
    }

    protected abstract int GetItemsCount();

    /// <summary>
    /// Call after Items changes. Example: a count of 12 shows the search box and expands all, 20
    /// shows it with rows collapsed, and 9 hides it and expands all.
    /// </summary>
    protected void UpdateVisibleSearchBoxProperty()
    {
        ExpandedAll = GetItemsCount() <= MAX_VISIBLE_ITEMS;
        OnPropertyChanged(nameof(IsVisibleSearchBox));
    }
}
