/*
 * Keeps a flat list of tri-state items built from a key-to-label dictionary, plus a SelectedItems
 * mirror that holds checked and indeterminate items. Init rebuilds the items and rewires each
 * item's SelectionChanged to OnSelect; OnSelect refreshes SelectedItems and raises
 * SelectedStatesChanged with a full state snapshot. SetStates and GetStates translate between
 * stored states and checkbox values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using DevExpress.Mvvm;
using System;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
  public class ThreeStatesSelectorViewModel<TKey> : BaseValidateViewModel, IThreeStatesItemsListViewModel<ThreeStatesItemViewModel<TKey>>
  {
    public event Action<IReadOnlyDictionary<TKey, bool?>> SelectedStatesChanged;

    public ThreeStatesSelectorViewModel()
    {
      UnselectAllCommand = new DelegateCommand(UnselectAll);
      Items = new ObservableCollection<ThreeStatesItemViewModel<TKey>>();
      SelectedItems = new ObservableCollection<ThreeStatesItemViewModel<TKey>>();
    }

    public ICommand UnselectAllCommand { get; }

    public ObservableCollection<ThreeStatesItemViewModel<TKey>> Items { get; }

    public ObservableCollection<ThreeStatesItemViewModel<TKey>> SelectedItems { get; }

    /// <summary>
    /// Sets each checkbox to false; whether events follow depends on the item's IsSelected setter.
    /// </summary>
    private void UnselectAll()
    {
      foreach (var item in Items)
      {
        item.IsSelected = false;
      }
    }

    /// <summary>
    /// Throws KeyNotFoundException if any item key is missing from states.
    /// </summary>
    public void SetStates(IReadOnlyDictionary<TKey, bool?> states)
    {
      foreach (var item in Items)
      {
        item.IsSelected = ConvertFromState(states[item.Key]);
      }
    }

    public IReadOnlyDictionary<TKey, bool?> GetStates()
    {
      var dictionary = new Dictionary<TKey, bool?>();
      foreach (var item in Items)
      {
        var state = ConvertToState(item.IsSelected);
        dictionary.Add(item.Key, state);
      }

      return dictionary;
    }

    /// <summary>
    /// The same swap serves both directions: null becomes false, true stays true, and false becomes
    /// null.
    /// </summary>
    private static bool? ConvertFromState(bool? state) => !state.HasValue ? false : (state.Value == true ? true : (bool?)null);

    private static bool? ConvertToState(bool? checkState) => !checkState.HasValue ? false : (checkState.Value == true ? true : (bool?)null);

    /// <summary>
    /// Works on a copy, so the changed item is removed and re-added only when it is checked (true)
    /// or indeterminate (null); an unchecked item simply drops out.
    /// </summary>
    private void OnSelect(ThreeStatesItemViewModel<TKey> selectedItem)
    {
      var list = SelectedItems.ToList();

      if (list.Contains(selectedItem))
      {
        list.Remove(selectedItem);
      }

      if (selectedItem.IsSelected is true or null)
      {
        list.Add(selectedItem);
      }

      // Intersect keeps the order of Items and drops duplicates, so SelectedItems follows display
      // order rather than click order.
      SelectedItems.Clear();
      foreach (var item in Items.Intersect(list))
      {
        SelectedItems.Add(item);
      }

      SelectedStatesChanged?.Invoke(GetStates());
    }

    /// <summary>
    /// Raises no SelectedStatesChanged; new items start with the base class's default IsSelected
    /// until SetStates runs.
    /// </summary>
    public void Init(IReadOnlyDictionary<TKey, string> dictionary)
    {
      SelectedItems.Clear();
      foreach (ThreeStatesItemViewModel<TKey> item in Items)
      {
        // Detaches the old items before they are discarded, so they cannot call OnSelect any more.
        item.SelectionChanged -= OnSelect;
      }

      Items.Clear();

      foreach (var box in dictionary)
      {
        var item = new ThreeStatesItemViewModel<TKey>(box.Key, box.Value);
        item.SelectionChanged += OnSelect;
        Items.Add(item);
      }
    }
  }
}
