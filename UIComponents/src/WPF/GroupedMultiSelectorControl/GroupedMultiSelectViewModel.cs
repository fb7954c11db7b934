/*
 * Holds the selection state of a grouped multi-select list in terms of keys. SelectedKeys reads
 * and writes the selected items by key, while SelectedKeysEmptyWhenAllSelected uses an empty list
 * to mean every item. SelectedAll is recomputed after bulk changes, and OnSelect raises
 * SelectedItemsChanged with the current keys. Select-all and invert are exposed as commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    public class GroupedMultiSelectViewModel<TKey> : BaseGroupedMultiSelectViewModel<TKey>, IItemsListViewModel<TreeMultiItemViewModel<TKey>>
    {
        private bool selectedAll;

        public GroupedMultiSelectViewModel()
        {
            SelectAllCommand = new DelegateCommand(SelectAll);
            InvertSelectionCommand = new DelegateCommand(Invert);
        }

        public ICommand SelectAllCommand { get; }

        public ICommand InvertSelectionCommand { get; }

        public bool SelectedAll
        {
            get => selectedAll;

            private set => this.SetPropertyValue(ref selectedAll, value);
        }

        public IReadOnlyList<TKey> SelectedKeys
        {
            get => GetSelectedKeys();
            set => SetSelectedKeys(value);
        }

        public IReadOnlyList<TKey> SelectedKeysEmptyWhenAllSelected
        {
            get => GetSelectedKeysEmptyWhenAllSelected();
            set => SetSelectedKeysEmptyWhenAllSelected(value);
        }

        private void SetSelectedItems(IReadOnlyList<TreeMultiItemViewModel<TKey>> selectedItems)
        {
            // A null list becomes an empty key list, which deselects every item.
            IReadOnlyList<TKey> selectedKeys = selectedItems?.Select(item => item.Key).ToList() ??
                                               new List<TKey>();

            foreach (TreeMultiItemViewModel<TKey> item in AllItems)
            {
                item.IsSelected = selectedKeys.Contains(item.Key);
            }
        }

        private IReadOnlyList<TKey> GetSelectedKeys()
        {
            // Only items whose IsSelected is exactly true count; null and false are both left out.
            return SelectedItems
                .Where(item => item.IsSelected == true)
                .Select(item => item.Key)
                .ToList();
        }

        private void SetSelectedKeys(IReadOnlyList<TKey> keys)
        {
            // Null or empty keys clear the selection, and keys that match no item select nothing.
            if (keys != null && keys.Any())
            {
                SetSelectedItems(AllItems.Where(item => keys.Contains(item.Key)).ToList());
                SelectedAll = IsSelectedAll();
            }
            else
            {
                UnselectAll();
            }
        }

        public event Action<IReadOnlyList<TKey>> SelectedItemsChanged;

        private void OnSelectedItemsChanged()
        {
            SelectedItemsChanged?.Invoke(SelectedKeys);
        }

        protected override void OnSelect(TreeMultiItemViewModel<TKey> selectedItem)
        {
            base.OnSelect(selectedItem);
            SelectedAll = IsSelectedAll();
            OnSelectedItemsChanged();
        }

        protected override void UnselectAll()
        {
            base.UnselectAll();
            // Keeps SelectedAll false once the base has cleared the selection.
            SelectedAll = false;
        }

        public void SelectAll()
        {
            foreach (TreeMultiItemViewModel<TKey> item in AllItems)
            {
                item.IsSelected = true;
            }

            SelectedAll = true;
        }

        private void Invert()
        {
            foreach (TreeMultiItemViewModel<TKey> item in AllItems)
            {
                // Negating a bool? leaves null unchanged, so only true and false items flip.
                item.IsSelected = !item.IsSelected;
            }

            SelectedAll = IsSelectedAll();
        }

        private bool IsSelectedAll()
        {
            // Returns false when nothing is selected, even if AllItems is empty; otherwise every
            // item must be in SelectedItems.
            return SelectedItems.Any() && AllItems.All(item => SelectedItems.Contains(item));
        }

        protected IReadOnlyList<TKey> GetSelectedKeysEmptyWhenAllSelected()
        {
            // Example: with all three items selected this returns an empty list; with two of three
            // selected it returns those two keys.
            return !IsSelectedAll() ? SelectedKeys : new List<TKey>();
        }

        private void SetSelectedKeysEmptyWhenAllSelected(IReadOnlyList<TKey> keys)
        {
            // Empty input selects every item, the reverse of SelectedKeys, where empty input
            // clears the selection.
            if (keys.Any())
            {
                SelectedKeys = keys;
            }
            else
            {
                SelectAll();
            }
        }
    }
}
