/*
 * Adapts an ITreeMultiSelector value to a grouped multi-select view model: Init loads items and
 * then the selected keys, user changes raise a value-changed event, and Update copies the selected
 * keys back to the value.
 */
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.TreeMultiSelector
{
  /// <summary>
  /// Represents value from TreeMultiSelectorLayoutItem
  /// </summary>
  public class TreeMultiSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<ITreeMultiSelector>
  {
    /// <summary>
    /// Creates <see cref="TreeMultiSelectorLayoutItemValueViewModel"/>
    /// </summary>
    public TreeMultiSelectorLayoutItemValueViewModel()
    {
      GroupedMultiSelectorViewModel = new GroupedMultiSelectViewModel<object>();
      // Wired once in the constructor, so it keeps working across repeated Init calls.
      GroupedMultiSelectorViewModel.SelectedItemsChanged += OnSelectedItemsChanged;
    }

    /// <summary>
    /// View model of TreeMultiSelectorView
    /// </summary>
    public GroupedMultiSelectViewModel<object> GroupedMultiSelectorViewModel { get; }

    /// <inheritdoc/>
    protected override void Update(ITreeMultiSelector value)
    {
      // Writes the view model's current SelectedKeys back onto the value.
      value.SelectedKeys = GroupedMultiSelectorViewModel.SelectedKeys;
    }

    /// <inheritdoc/>
    protected override void Init(ITreeMultiSelector value)
    {
      GroupedMultiSelectorViewModel.Init(value.Items);
      // Applied after Init so that the keys refer to the items just loaded.
      GroupedMultiSelectorViewModel.SelectedKeys = value.SelectedKeys;
    }

    private void OnSelectedItemsChanged(IReadOnlyList<object> selectedItems)
    {
      // Reports the new selection alongside the value's stored SelectedKeys as the previous value.
      RaiseValueChangedEvent(selectedItems, Value.SelectedKeys);
    }
  }
}
