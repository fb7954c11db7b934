/*
 * Adapts an IThreeStateMultiSelector value to a flat tri-state selector: Init loads labels and
 * then states, user changes are reported through RaiseValueChangedEvent, and Update writes the
 * view model's states back.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI.ThreeState;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
  /// <summary>
  /// Represents <see cref="ValueLayoutItemValueViewModel{T}"/> for <see cref="IThreeStateMultiSelector"/>
  /// </summary>
  public class ThreeStatesSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<IThreeStateMultiSelector>
  {
    /// <summary>
    /// Creates the instance of <see cref="ThreeStatesSelectorLayoutItemValueViewModel"/>
    /// </summary>
    public ThreeStatesSelectorLayoutItemValueViewModel()
    {
      ThreeStatesSelectorViewModel = new ThreeStatesSelectorViewModel<object>();
      // Subscribed once for the object's lifetime; Init replaces items but keeps this handler.
      ThreeStatesSelectorViewModel.SelectedStatesChanged += OnSelectedStatesChanged;
    }

    /// <summary>
    /// View model of <see cref="ThreeStatesSelectorView"/>
    /// </summary>
    public ThreeStatesSelectorViewModel<object> ThreeStatesSelectorViewModel { get; }

    /// <inheritdoc/>
    protected override void Update(IThreeStateMultiSelector value)
    {
      // Replaces States with a new dictionary that has one entry per displayed item.
      value.States = ThreeStatesSelectorViewModel.GetStates();
    }

    /// <inheritdoc/>
    protected override void Init(IThreeStateMultiSelector value)
    {
      // Items must be built before SetStates, which only visits existing items; value.States must
      // hold every key of value.Dictionary.
      ThreeStatesSelectorViewModel.Init(value.Dictionary);
      ThreeStatesSelectorViewModel.SetStates(value.States);
    }

    private void OnSelectedStatesChanged(IReadOnlyDictionary<object, bool?> states)
    {
      // Passes the new states together with the value's current States as the previous value.
      RaiseValueChangedEvent(states, Value.States);
    }
  }
}
