/*
 * Edits an IGroupedMultiSelector through a GroupedCheckListControl. Setting Value keeps the
 * selector and loads its dictionary and current selection into the list. Reading Value copies the
 * checked items back into that same selector object and returns it. Every check change raises the
 * base converter's change notification.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters
{
    /// <summary>
    /// Field choosing several items out of groups, edited as a grouped check list.
    /// </summary>
    public class GroupedMultiSelectorGuiConverter : BaseGUIConverter<IGroupedMultiSelector, GroupedCheckListControl>
    {
        private const string ITEMS_NOT_FOUND_TEXT = "No items match current filter";

        /// <summary>
        /// The same object as the base's control. Being typed and protected, it lets subclasses use
        /// list-specific members without a cast.
        /// </summary>
        protected readonly GroupedCheckListControl checkedListBoxControl;

        /// <summary>
        /// Kept so the getter can write the checks back into the very object the caller passed in.
        /// </summary>
        private IGroupedMultiSelector selector;

        public GroupedMultiSelectorGuiConverter()
        {
            checkedListBoxControl = new GroupedCheckListControl { ItemsNotFoundText = ITEMS_NOT_FOUND_TEXT };
            checkedListBoxControl.ItemCheckChanged += (sender, args) => OnEditValueChanged();
            control = checkedListBoxControl;
        }

        /// <summary>
        /// Reading writes the checked items into the selector set last.
        /// </summary>
        public override IGroupedMultiSelector Value
        {
            get
            {
                // With no selector set, the getter returns null and the checks are not read.
                if (selector != null)
                {
                    // The getter changes the selector, so the user's checks reach SelectedItems
                    // only when Value is read.
                    selector.SelectedItems = checkedListBoxControl.GetCheckedItems();
                }

                return selector;
            }
            set
            {
                selector = value;
                // A null value passes null for both the items and the selection.
                checkedListBoxControl.SetItems(value?.Dictionary, value?.SelectedItems);
            }
        }

        public override void SetTooltip(string tooltip)
        {
            checkedListBoxControl.ToolTip = tooltip;
        }
    }
}
