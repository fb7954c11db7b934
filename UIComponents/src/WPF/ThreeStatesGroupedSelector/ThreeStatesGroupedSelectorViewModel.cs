/*
 * Tri-state view model over grouped items: it reads and writes a per-key state dictionary on
 * AllItems and reports the full dictionary after every selection. States map to checkbox values
 * through the same swap in both directions: state null becomes unchecked, true stays checked, and
 * false becomes indeterminate.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector
{
  public class ThreeStatesGroupedSelectorViewModel<TKey> : BaseGroupedMultiSelectViewModel<TKey>, IThreeStatesItemsListViewModel<TreeMultiItemViewModel<TKey>>
  {
    public event Action<IReadOnlyDictionary<TKey, bool?>> SelectedStatesChanged;

    /// <summary>
    /// Every item key must be present in states, or the indexer throws KeyNotFoundException; extra
    /// keys are ignored.
    /// </summary>
    public void SetStates(IReadOnlyDictionary<TKey, bool?> states)
    {
      foreach (var item in AllItems)
      {
        item.IsSelected = ConvertFromState(states[item.Key]);
      }
    }

    /// <summary>
    /// A duplicate key in AllItems would make Add throw ArgumentException.
    /// </summary>
    public IReadOnlyDictionary<TKey, bool?> GetStates()
    {
      var dictionary = new Dictionary<TKey, bool?>();
      foreach (var item in AllItems)
      {
        var state = ConvertToState(item.IsSelected);
        dictionary.Add(item.Key, state);
      }

      return dictionary;
    }

    /// <summary>
    /// Example: state false gives checkbox null, and null gives false; applying the swap twice
    /// restores the input.
    /// </summary>
    private static bool? ConvertFromState(bool? state) => !state.HasValue ? false : (state.Value == true ? true : (bool?)null);

    private static bool? ConvertToState(bool? checkState) => !checkState.HasValue ? false : (checkState.Value == true ? true : (bool?)null);

    protected override void OnSelect(TreeMultiItemViewModel<TKey> selectedItem)
    {
      base.OnSelect(selectedItem);

      // Listeners get a fresh snapshot of all items, not just the changed one.
      SelectedStatesChanged?.Invoke(GetStates());
    }
  }
}
