/*
 * A leaf item in the multi-select tree that carries a key and reports each selection call through
 * SelectionChanged.
 */
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
    public class TreeMultiItemViewModel<TKey> : BaseGroupedTreeMultiItemViewModel<TKey>
    {
        public TreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> groupTreeMultiItem, TKey key, string value)
            : base(groupTreeMultiItem, value)
        {
            Key = key;
        }

        public TKey Key { get; }

        public event Action<TreeMultiItemViewModel<TKey>> SelectionChanged;

        protected override void OnSelected(bool? value)
        {
            // Subscribers are notified before the base OnSelected runs.
            SelectionChanged?.Invoke(this);
            base.OnSelected(value);
        }
    }
}
