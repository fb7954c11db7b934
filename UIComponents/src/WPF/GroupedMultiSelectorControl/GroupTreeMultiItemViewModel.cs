/*
 * A group node in a multi-select tree that owns child items, pushes its selection down to them and
 * tracks how many of them are selected. Select sets the group's own state, passes a non-null value
 * to every child, recounts the children whose IsSelected is true, then updates the parent item.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    public class GroupTreeMultiItemViewModel<TKey> : BaseGroupedTreeMultiItemViewModel<TKey>,
        IGroupedItemViewModel<BaseGroupedTreeMultiItemViewModel<TKey>>, IItemViewModel
    {
        private int selectedItemsCount;

        public GroupTreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> groupTreeMultiItem, string value)
            : base(groupTreeMultiItem, value)
        {
            Items = new ObservableCollection<BaseGroupedTreeMultiItemViewModel<TKey>>();
        }

        /// <summary>
        /// Passes a null parent, for a group at the top of the tree.
        /// </summary>
        public GroupTreeMultiItemViewModel(string value)
            : this(null, value)
        {
        }

        public ObservableCollection<BaseGroupedTreeMultiItemViewModel<TKey>> Items { get; }

        public int SelectedItemsCount
        {
            get { return selectedItemsCount; }
            private set { this.SetPropertyValue(ref selectedItemsCount, value); }
        }

        protected override void OnSelected(bool? value)
        {
            foreach (var childItem in Items)
            {
                childItem.IsSelected = value;
            }
        }

        public void Select(bool? value)
        {
            if (SetSelected(value))
            {
                // A null value is not pushed down, so the children keep their own selections.
                if (value != null)
                {
                    OnSelected(value);
                }
            }
            // The count is recomputed even when SetSelected returns false. Example: 2 of 3
            // children true gives 2, and a Select(true) that propagates gives 3.
            SelectedItemsCount =
                Items.Count(groupedTreeMultiItemViewModel => groupedTreeMultiItemViewModel.IsSelected == true);
            UpdateParentItem();
        }
    }
}
