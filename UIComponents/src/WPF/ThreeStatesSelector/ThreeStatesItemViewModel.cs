/*
 * Flat-list item carrying a key that notifies a single listener whenever its selection changes.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesSelector
{
  public class ThreeStatesItemViewModel<TKey> : BaseTreeMultiItemViewModel
  {
    public event Action<ThreeStatesItemViewModel<TKey>> SelectionChanged;

    public ThreeStatesItemViewModel(TKey key, string value) : base(value)
    {
      Key = key;
    }

    public TKey Key { get; }

    /// <summary>
    /// The new value is not forwarded, so subscribers read IsSelected from the sender.
    /// </summary>
    protected override void OnSelected(bool? value)
    {
      SelectionChanged?.Invoke(this);
    }
  }
}
