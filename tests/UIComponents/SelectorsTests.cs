/*
 * Drives the filter-form selectors through the layout item view models that join them to a field
 * object. SetValue loads a field into a selector, and edits go through the selector's items or
 * commands. GetValue, or the converter, then writes the result back. The small field classes
 * implement the selector interfaces with plain settable properties, so each test can build its
 * input and read its output directly.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.TreeMultiSelector;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests.UIComponents
{
    /// <summary>
    /// The selectors of the filter forms, driven through the layout items that join them to a
    /// filter's field.
    /// </summary>
    public class SelectorsTests
    {
        /// <summary>
        /// Dictionary maps keys to their texts; States gives each key true, false or null.
        /// </summary>
        private class ThreeStateField : IThreeStateMultiSelector
        {
            public IReadOnlyDictionary<object, string> Dictionary { get; set; }

            public IReadOnlyDictionary<object, bool?> States { get; set; }
        }

        private class GroupedField : IGroupedMultiSelector
        {
            public IReadOnlyDictionary<object, IReadOnlyList<object>> Dictionary { get; set; }

            public IReadOnlyList<object> SelectedItems { get; set; }
        }

        private class TreeField : ITreeMultiSelector
        {
            public IReadOnlyList<TreeItem> Items { get; set; }

            public IReadOnlyList<object> SelectedKeys { get; set; }
        }

        /// <summary>
        /// Included, excluded and not considered survive the trip through the check boxes; checked
        /// and undecided boxes are the selected ones, in display order.
        /// </summary>
        [Fact]
        public void Three_state_selector_gives_back_the_states_as_edited()
        {
            var field = new ThreeStateField
            {
                Dictionary = new Dictionary<object, string> { { 1, "one" }, { 2, "two" }, { 3, "three" } },
                States = new Dictionary<object, bool?> { { 1, true }, { 2, false }, { 3, null } }
            };
            var layoutItem = new ThreeStatesSelectorLayoutItemValueViewModel();
            layoutItem.SetValue(field);
            var selector = layoutItem.ThreeStatesSelectorViewModel;

            // Key 1 (true) shows as checked, key 2 (false) as the undecided box and key 3 (null)
            // as unchecked, hence true, null, false.
            Assert.Equal(new bool?[] { true, null, false }, selector.Items.Select(item => item.IsSelected));
            // Selected means checked or undecided, so keys 1 and 2.
            Assert.Equal(new object[] { 1, 2 }, selector.SelectedItems.Select(item => item.Key));
            // Loading alone does not count as a change.
            Assert.False(layoutItem.IsChanged);

            // Checking key 3 and clearing key 1 maps back to states null, false, true for keys 1
            // to 3.
            selector.Items[2].IsSelected = true;
            selector.Items[0].IsSelected = false;

            Assert.Equal(new object[] { 2, 3 }, selector.SelectedItems.Select(item => item.Key));
            Assert.True(layoutItem.IsChanged);
            var states = layoutItem.GetValue().States;
            Assert.Equal(new bool?[] { null, false, true }, new object[] { 1, 2, 3 }.Select(key => states[key]));
        }

        /// <summary>
        /// A group is checked when all its leaves are, partly checked when some are; checking a
        /// group checks its leaves; keys come back in tree order.
        /// </summary>
        [Fact]
        public void Tree_selector_keeps_groups_in_step_with_their_leaves()
        {
            // cards holds poker and the rummy group (gin, kalooki); slots is a top-level leaf. The
            // selected keys are given out of tree order.
            var field = new TreeField
            {
                Items = new List<TreeItem>
                {
                    new GroupTreeItem("cards", new List<TreeItem>
                    {
                        new KeyTreeItem<string>("poker", "Poker"),
                        new GroupTreeItem("rummy", new List<TreeItem> { new KeyTreeItem<string>("gin", "Gin"), new KeyTreeItem<string>("kalooki", "Kalooki") })
                    }),
                    new KeyTreeItem<string>("slots", "Slots")
                },
                SelectedKeys = new List<object> { "kalooki", "poker" }
            };
            var layoutItem = new TreeMultiSelectorLayoutItemValueViewModel();
            layoutItem.SetValue(field);
            var selector = layoutItem.GroupedMultiSelectorViewModel;
            var cards = (GroupTreeMultiItemViewModel<object>)selector.Items[0];
            var rummy = (GroupTreeMultiItemViewModel<object>)cards.Items[1];

            // Keys come back in tree order, poker before kalooki.
            Assert.Equal(new object[] { "poker", "kalooki" }, selector.SelectedKeys);
            // rummy has one of its two leaves chosen, so it is partly checked (null), and cards is
            // partly checked too. Its count is 1 because poker counts and the partly checked rummy
            // does not.
            Assert.Null(rummy.IsSelected);
            Assert.Null(cards.IsSelected);
            Assert.Equal(1, cards.SelectedItemsCount);

            // Checking rummy also checks gin. Every leaf under cards is then chosen, so cards
            // becomes checked.
            rummy.IsSelected = true;

            Assert.True(cards.IsSelected);
            Assert.Equal(new object[] { "poker", "gin", "kalooki" }, layoutItem.GetValue().SelectedKeys);
            // slots is still not chosen, so not everything is selected.
            Assert.False(selector.SelectedAll);

            selector.SelectAllCommand.Execute(null);

            Assert.True(selector.SelectedAll);
            // Once everything is chosen, SelectedKeysEmptyWhenAllSelected is empty.
            Assert.Empty(selector.SelectedKeysEmptyWhenAllSelected);

            // Inverting a full selection leaves nothing chosen and unchecks the groups.
            selector.InvertSelectionCommand.Execute(null);

            Assert.Empty(selector.SelectedKeys);
            Assert.False(cards.IsSelected);
        }

        /// <summary>
        /// Only leaves can be picked; an unknown key picks nothing, and ten rows or more bring the
        /// search box.
        /// </summary>
        [Fact]
        public void Single_selector_picks_leaves_by_key()
        {
            // picked records each value raised by SelectedItemChanged, in order.
            var selector = new GroupedSingleSelectViewModel<int>();
            var picked = new List<int>();
            selector.SelectedItemChanged += picked.Add;

            selector.Init(new Dictionary<string, IReadOnlyList<int>> { { "low", new[] { 1, 2, 3, 4 } }, { "high", new[] { 5, 6, 7 } } });

            // Rows count both groups and leaves: 2 groups plus 7 leaves make 9, which is below
            // ten, so there is no search box. Groups start expanded.
            Assert.False(selector.IsVisibleSearchBox);
            Assert.True(selector.ExpandedAll);

            selector.SelectedKey = 6;
            selector.SelectedKey = 42;
            selector.SelectFirst();

            // 6 is picked. 42 matches no leaf, so the event is raised with 0, the int default.
            // SelectFirst then picks 1, the first leaf of the first group.
            Assert.Equal(new[] { 6, 0, 1 }, picked);
            Assert.Equal(1, selector.SelectedKey);

            selector.Init(new Dictionary<string, IReadOnlyList<int>> { { "all", Enumerable.Range(1, 9).ToList() } });

            // One group plus nine leaves makes ten rows, so the search box appears.
            Assert.True(selector.IsVisibleSearchBox);
        }

        /// <summary>
        /// The Windows Forms grouped check list gives the chosen items back in list order and drops
        /// those it does not list.
        /// </summary>
        [Fact]
        public void Grouped_check_list_gives_back_listed_items_in_list_order()
        {
            // "removed" appears in no group, and "fruits" is given before "poker".
            var field = new GroupedField
            {
                Dictionary = new Dictionary<object, IReadOnlyList<object>> { { "cards", new object[] { "poker", "gin" } }, { "slots", new object[] { "fruits" } } },
                SelectedItems = new object[] { "fruits", "removed", "poker" }
            };
            var converter = new GroupedMultiSelectorGuiConverter();

            ((IGUIConverter)converter).Value = field;

            // The field is set through IGUIConverter and read back as the same instance.
            Assert.Same(field, converter.Value);
            // The converter rewrote that field's SelectedItems: "removed" is dropped, and the
            // order follows the lists, so poker from cards comes before fruits from slots.
            Assert.Equal(new object[] { "poker", "fruits" }, field.SelectedItems);
        }
    }
}
