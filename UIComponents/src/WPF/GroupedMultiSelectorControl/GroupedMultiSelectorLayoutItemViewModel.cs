/*
 * Connects an IGroupedMultiSelector value to a GroupedMultiSelectViewModel<object>. Init loads the
 * value's Dictionary and only then applies its SelectedItems as the selected keys. Update writes
 * the view model's selected keys back into the value. Each SelectedItemsChanged from the view
 * model is reported as a value change carrying the new list and the value's current list.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

public class GroupedMultiSelectorLayoutItemViewModel : ValueLayoutItemValueViewModel<IGroupedMultiSelector>
{
    public GroupedMultiSelectorLayoutItemViewModel()
    {
        GroupedMultiSelectorViewModel = new GroupedMultiSelectViewModel<object>();
        GroupedMultiSelectorViewModel.SelectedItemsChanged += OnSelectedItemsChanged;
    }

    public GroupedMultiSelectViewModel<object> GroupedMultiSelectorViewModel { get; }

    protected override void Update(IGroupedMultiSelector value)
    {
        value.SelectedItems = GroupedMultiSelectorViewModel.SelectedKeys;
    }

    protected override void Init(IGroupedMultiSelector value)
    {
        GroupedMultiSelectorViewModel.Init(value.Dictionary);
        GroupedMultiSelectorViewModel.SelectedKeys = value.SelectedItems;
    }

    private void OnSelectedItemsChanged(IReadOnlyList<object> selectedItems)
    {
        RaiseValueChangedEvent<object>(selectedItems, Value.SelectedItems);
    }
}
