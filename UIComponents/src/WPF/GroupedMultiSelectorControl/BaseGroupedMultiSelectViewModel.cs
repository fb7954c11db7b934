/*
 * Builds a tree of groups and checkable leaves for multiple selection and keeps SelectedItems in
 * step with the leaves' check state. The Init overloads build the tree either from a TreeItem
 * hierarchy, which is walked recursively to any depth, or from a dictionary of group name to keys,
 * which gives one level of groups. Both paths clear the old tree first, then fill Items with
 * top-level nodes and allItems with every leaf, and finally subscribe OnSelect to each leaf and
 * refresh the search-box state. The flat allItems list is what UnselectAll, GetItemsCount, the
 * event subscriptions and the ordering of SelectedItems all work from.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

public abstract class BaseGroupedMultiSelectViewModel<TKey> : GroupedSelectorViewModel<
        BaseGroupedTreeMultiItemViewModel<TKey>>
{
    /// <summary>
    /// Every leaf at any depth, in build order; Clear must unsubscribe from these before the list
    /// is emptied.
    /// </summary>
    private readonly List<TreeMultiItemViewModel<TKey>> allItems;

    protected BaseGroupedMultiSelectViewModel()
    {
        allItems = new List<TreeMultiItemViewModel<TKey>>();
        // Holds leaves that are checked or indeterminate, always in allItems order.
        SelectedItems = new ObservableCollection<TreeMultiItemViewModel<TKey>>();
        UnselectAllCommand = new DelegateCommand(UnselectAll);
    }

    public ICommand UnselectAllCommand { get; }

    public ObservableCollection<TreeMultiItemViewModel<TKey>> SelectedItems { get; }

    /// <summary>
    /// Used by the dictionary-based Init overloads, whose groups are one level deep, so only each
    /// group's direct children go into allItems; Cast throws InvalidCastException if a child is not
    /// a TreeMultiItemViewModel.
    /// </summary>
    private void SetItems(IReadOnlyList<GroupTreeMultiItemViewModel<TKey>> items)
    {
        // Must run before the rebuild, while the old leaves are still in allItems and can be
        // unsubscribed.
        Clear();

        foreach (var item in items)
        {
            allItems.AddRange(item.Items.Cast<TreeMultiItemViewModel<TKey>>());
            Items.Add(item);
        }

        Init();
    }

    protected virtual void UnselectAll()
    {
        foreach (var item in allItems)
        {
            item.IsSelected = false;
        }
    }

    protected IReadOnlyList<TreeMultiItemViewModel<TKey>> AllItems
    {
        get => allItems;
    }

    /// <summary>
    /// Counts top-level groups plus all leaves; nested groups are not counted. Example: 2 groups of
    /// 4 leaves give 2 + 8 = 10.
    /// </summary>
    protected override int GetItemsCount()
    {
        return Items.Count + allItems.Count;
    }

    public void Init(IReadOnlyList<TreeItem> items)
    {
        Clear();

        // A null parent makes top-level nodes parentless, so UpdateParentItem does nothing for
        // them.
        SetItems(items, null, Items);
        Init();
    }

    /// <summary>
    /// Handlers are removed before allItems is emptied; otherwise discarded leaves that still
    /// raised SelectionChanged would keep invoking OnSelect.
    /// </summary>
    private void Clear()
    {
        SelectedItems.Clear();

        foreach (var item in allItems)
        {
            item.SelectionChanged -= OnSelect;
        }

        allItems.Clear();
        Items.Clear();
    }

    /// <summary>
    /// Subscribes every collected leaf and refreshes the search-box and expand state, both of which
    /// depend on the new count.
    /// </summary>
    private void Init()
    {
        foreach (var item in allItems)
        {
            item.SelectionChanged += OnSelect;
        }

        UpdateVisibleSearchBoxProperty();
    }

    /// <summary>
    /// Groups are appended to the given list and their children are walked with the new group as
    /// parent, so nesting depth is unlimited; leaves at any depth go into allItems. The (TKey) cast
    /// throws InvalidCastException when a key's type does not match.
    /// </summary>
    private void SetItems(IReadOnlyList<TreeItem> items, GroupTreeMultiItemViewModel<TKey> groupTreeItemViewModel,
        IList<BaseGroupedTreeMultiItemViewModel<TKey>> treeItemViewModels)
    {
        foreach (var treeItem in items)
        {
            if (treeItem is GroupTreeItem groupTreeItem)
            {
                var treeGroupItem = new GroupTreeMultiItemViewModel<TKey>(groupTreeItemViewModel, groupTreeItem.Value);
                treeItemViewModels.Add(treeGroupItem);

                SetItems(groupTreeItem.Items, treeGroupItem, treeGroupItem.Items);
            }
            else if (treeItem is IKeyTreeItem item)
            {
                var treeItemViewModel = new TreeMultiItemViewModel<TKey>(groupTreeItemViewModel, (TKey) item.Key,
                    item.Value);
                treeItemViewModels.Add(treeItemViewModel);
                allItems.Add(treeItemViewModel);
            }
            else
            {
                // Any TreeItem that is neither a group nor keyed aborts the build midway, before
                // Init subscribes anything.
                throw new ArgumentOutOfRangeException(nameof(treeItem));
            }
        }
    }

    public void Init<TGroup>(IReadOnlyDictionary<TGroup, IReadOnlyList<TKey>> dictionary)
    {
        // Group keys become strings via ToString; two keys with the same text make ToDictionary
        // throw ArgumentException.
        Init(dictionary.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value));
    }

    public void Init(IReadOnlyDictionary<string, IReadOnlyList<TKey>> dictionary)
    {
        var items = GetItems(dictionary,
            (item, groupTreeItem) => new TreeMultiItemViewModel<TKey>(groupTreeItem, item, item.ToString()));
        SetItems(items);
    }

    protected void Init<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary,
        Func<TItem, GroupTreeMultiItemViewModel<TKey>, TreeMultiItemViewModel<TKey>> createItemFactory)
    {
        var items = GetItems(dictionary, createItemFactory);
        SetItems(items);
    }

    private static IReadOnlyList<GroupTreeMultiItemViewModel<TKey>> GetItems<TItem>(
        IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary,
        Func<TItem, GroupTreeMultiItemViewModel<TKey>, TreeMultiItemViewModel<TKey>> createItemFactory)
    {
        var items = new List<GroupTreeMultiItemViewModel<TKey>>();
        foreach (var pair in dictionary)
        {
            var treeItem = new GroupTreeMultiItemViewModel<TKey>(pair.Key);
            items.Add(treeItem);
            // The factory receives the group so that each leaf is created with that group as its
            // parent.
            foreach (var subItem in pair.Value.Select(item => createItemFactory(item, treeItem)))
            {
                treeItem.Items.Add(subItem);
            }
        }

        return items;
    }

    /// <summary>
    /// Works on a snapshot: the changed leaf is removed and added back only if it is true or null,
    /// so indeterminate counts as selected. Intersect then restores allItems order, not click
    /// order. Example: with leaves A, B, C, selecting C and then A gives A, C.
    /// </summary>
    protected virtual void OnSelect(TreeMultiItemViewModel<TKey> selectedItem)
    {
        var items = SelectedItems.ToList();
        if (items.Contains(selectedItem))
        {
            items.Remove(selectedItem);
        }
        
        if (selectedItem.IsSelected is true or null)
        {
            items.Add(selectedItem);
        }
        
        // Clear raises a Reset, then each Add raises its own change.
        SelectedItems.Clear();
        foreach (var item in allItems.Intersect(items))
        {
            SelectedItems.Add(item);
        }
    }
}
