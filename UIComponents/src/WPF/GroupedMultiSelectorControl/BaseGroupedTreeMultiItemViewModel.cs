/*
 * Keeps each grouped tree node's parent group in step with its children. Whenever a node's own
 * selection changes, the node recomputes the parent's tri-state value from all of the parent's
 * children: all true gives true, all false gives false, and any mix or null gives null. Example:
 * true, true, false gives null. Top-level nodes have no parent and skip this step.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

public abstract class BaseGroupedTreeMultiItemViewModel<TKey> : BaseTreeMultiItemViewModel
{
    private readonly GroupTreeMultiItemViewModel<TKey> parentItem;

    protected BaseGroupedTreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> parentItem, string value) : base(value)
    {
        this.parentItem = parentItem;
    }

    protected override void OnSelected(bool? value)
    {
        UpdateParentItem();
    }

    protected void UpdateParentItem()
    {
        if (parentItem == null)
        {
            return;
        }

        bool? newValue = null;
        if (parentItem.Items.All(item => item.IsSelected == true))
        {
            newValue = true;
        }
        else if (parentItem.Items.All(item => item.IsSelected == false))
        {
            newValue = false;
        }

        parentItem.Select(newValue);
    }
}
