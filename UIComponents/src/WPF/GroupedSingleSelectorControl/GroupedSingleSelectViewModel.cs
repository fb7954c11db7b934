/*
 * Single-choice counterpart of the grouped selector. The Init overloads turn a dictionary of group
 * names to keys, or to key-to-text maps, into one level of GroupTreeItemViewModel groups. SetItems
 * then replaces Items and the flat allItems list and refreshes the search-box state. The selection
 * is held as a leaf view model, and SelectedKey maps keys to leaves by searching allItems.
 * SelectedItemChanged fires with the new key only when the SelectedItem setter reports a change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

public class GroupedSingleSelectViewModel<TKey> : GroupedSelectorViewModel<GroupTreeItemViewModel<TKey>>
{
    private readonly List<TreeItemViewModel<TKey>> allItems;
    private TreeItemViewModel<TKey> selectedItem;

    public event Action<TKey> SelectedItemChanged;
        
    public GroupedSingleSelectViewModel()
    {
        allItems = new List<TreeItemViewModel<TKey>>();
    }

    public TreeItemViewModel<TKey> SelectedItem
    {
        get => selectedItem;
        set
        {
            // The event is raised only when SetPropertyValue reports a change, so assigning the
            // same item twice raises it once.
            if (SetPropertyValue(ref selectedItem, value))
            {
                OnSelectedItemChanged();
            }
        }
    }
    
    public TKey SelectedKey
    {
        // No selection reads as default(TKey), which for a value type such as int cannot be told
        // apart from a real key of 0.
        get => SelectedItem == null ? default : SelectedItem.Key;
        // Matches keys with Equals and takes the first matching leaf; a key not found in allItems
        // clears the selection instead of keeping the old one.
        set => SelectedItem = value == null ? null : allItems.FirstOrDefault(item => item.Key.Equals(value));
    }

    /// <summary>
    /// Top-level groups plus all leaves, counted the same way as in the multi selector.
    /// </summary>
    protected override int GetItemsCount()
    {
        return Items.Count + allItems.Count;
    }

    protected IReadOnlyList<TreeItemViewModel<TKey>> AllItems
    {
        get => allItems;
    }

    public void SelectFirst()
    {
        // Picks the first leaf of the first non-empty group in dictionary enumeration order, or
        // null when there are no leaves.
        SelectedItem = allItems.FirstOrDefault();
    }
        
    private void OnSelectedItemChanged()
    {
        SelectedItemChanged?.Invoke(SelectedItem == null ? default : SelectedItem.Key);
    }
        
    private void SetItems(IReadOnlyList<GroupTreeItemViewModel<TKey>> items)
    {
        // Both lists are replaced, but SelectedItem is left untouched.
        allItems.Clear();
        Items.Clear();
        foreach (var item in items)
        {
            allItems.AddRange(item.Items);
            Items.Add(item);
        }
            
        UpdateVisibleSearchBoxProperty();
    }
        
    public void Init<TGroup>(IReadOnlyDictionary<TGroup, IReadOnlyList<TKey>> dictionary)
    {
        // Group keys become strings via ToString; two keys with the same text make ToDictionary
        // throw ArgumentException.
        Init(dictionary.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value));
    }

    public void Init(IReadOnlyDictionary<string, IReadOnlyDictionary<TKey, string>> dictionary)
    {
        var items = GetItems(dictionary);
        SetItems(items);
    }


    public void Init(IReadOnlyDictionary<string, IReadOnlyList<TKey>> dictionary)
    {
        // A leaf's text is its key's ToString.
        var items = GetItems(dictionary, item => new TreeItemViewModel<TKey>(item, item.ToString()));
        SetItems(items);
    }

    protected void Init<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, TreeItemViewModel<TKey>> createItemFactory)
    {
        var items = GetItems(dictionary, createItemFactory);
        SetItems(items);
    }

    private static IReadOnlyList<GroupTreeItemViewModel<TKey>> GetItems<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, TreeItemViewModel<TKey>> createItemFactory)
    {
        var items = new List<GroupTreeItemViewModel<TKey>>();
        foreach (var pair in dictionary)
        {
            var treeItem = new GroupTreeItemViewModel<TKey>(pair.Key);
            items.Add(treeItem);
            foreach (var subItem in pair.Value.Select(createItemFactory))
            {
                treeItem.Items.Add(subItem);
            }
        }

        return items;
    }

    private static IReadOnlyList<GroupTreeItemViewModel<TKey>> GetItems(IReadOnlyDictionary<string, IReadOnlyDictionary<TKey, string>> groups)
    {
        var items = new List<GroupTreeItemViewModel<TKey>>();
        foreach (var group in groups)
        {
            var treeGroupItem = new GroupTreeItemViewModel<TKey>(group.Key);
            items.Add(treeGroupItem);
            // Each leaf's text comes from the dictionary value instead of the key's ToString.
            foreach (var treeItem in group.Value.Select(item => new TreeItemViewModel<TKey>(item.Key, item.Value)))
            {
                treeGroupItem.Items.Add(treeItem);
            }
        }

        return items;
    }
}
