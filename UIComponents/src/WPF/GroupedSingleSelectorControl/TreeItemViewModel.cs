/*
 * Leaf node for the single selector, pairing a key with the display text passed to the base class;
 * the Key setter goes through SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;

public class TreeItemViewModel<TKey> : BaseTreeItemViewModel
{
    private TKey key;

    public TreeItemViewModel(TKey key, string value) : base(value)
    {
        Key = key;
    }

    public TKey Key
    {
        get => key;
        set => SetPropertyValue(ref key, value);
    }
}
