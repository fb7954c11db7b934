/*
 * Connects an IGroupedSingleSelector value to a GroupedSingleSelectViewModel<object>. Init loads
 * the Dictionary before assigning SelectedKey, because SelectedKey looks its key up among the
 * loaded leaves and would otherwise clear the selection. Update copies the selected key back into
 * the value. Each SelectedItemChanged is reported as a value change carrying the new key and the
 * value's current one.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

public class GroupedSingleSelectorLayoutItemViewModel : ValueLayoutItemValueViewModel<IGroupedSingleSelector>
{
    public GroupedSingleSelectorLayoutItemViewModel()
    {
        GroupedSingleSelectViewModel = new GroupedSingleSelectViewModel<object>();
        GroupedSingleSelectViewModel.SelectedItemChanged += OnSelectedItemChanged;
    }

    public GroupedSingleSelectViewModel<object> GroupedSingleSelectViewModel { get; }

    protected override void Update(IGroupedSingleSelector value)
    {
        value.SelectedItem = GroupedSingleSelectViewModel.SelectedKey;
    }

    protected override void Init(IGroupedSingleSelector value)
    {
        GroupedSingleSelectViewModel.Init(value.Dictionary);
        GroupedSingleSelectViewModel.SelectedKey = value.SelectedItem;
    }
        
    private void OnSelectedItemChanged(object selectedItem)
    {
        RaiseValueChangedEvent(selectedItem, Value.SelectedItem);
    }
}
