/*
 * Holds one selected item out of items arranged in groups keyed by a group value. The generic
 * members give typed access, and the IGroupedSingleSelector members show the same groups and
 * selection as plain objects to callers that do not know the item and group types.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BaseUI
{
    /// <summary>
    /// Picks one item offered in groups (e.g. a face by network).
    /// </summary>
    public class GroupedSingleSelector<TItem, TGroup> : IGroupedSingleSelector
    {
        /// <summary>
        /// The dictionary is kept as given, not copied, so later changes by the caller show in
        /// Groups.
        /// </summary>
        public GroupedSingleSelector(IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> groups)
        {
            Groups = groups;
        }

        /// <summary>
        /// The selected item is not checked against the groups and may appear in none of them.
        /// </summary>
        public GroupedSingleSelector(IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> groups, TItem selected)
            : this(groups)
        {
            SelectedItem = selected;
        }

        public IReadOnlyDictionary<TGroup, IReadOnlyList<TItem>> Groups { get; }

        public TItem SelectedItem { get; set; }

        /// <summary>
        /// Built anew on every read: keys are boxed and each list is copied, so edits to the result
        /// never reach Groups, and each read costs time in proportion to the number of items.
        /// </summary>
        IReadOnlyDictionary<object, IReadOnlyList<object>> IGroupedSingleSelector.Dictionary =>
            Groups.ToDictionary(pair => (object)pair.Key, pair => (IReadOnlyList<object>)pair.Value.Cast<object>().ToList());

        object IGroupedSingleSelector.SelectedItem
        {
            get { return SelectedItem; }
            // Anything that is not a TItem, null included, sets the selection to default(TItem);
            // for example, with TItem as int, setting the string "5" gives 0.
            set { SelectedItem = value is TItem item ? item : default(TItem); }
        }

        public override string ToString()
        {
            // Gives empty text when nothing is selected, rather than null.
            return SelectedItem?.ToString() ?? string.Empty;
        }
    }
}
