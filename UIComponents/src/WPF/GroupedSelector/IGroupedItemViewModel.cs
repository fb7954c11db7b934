using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector
{
    /// <summary>
    /// A group row of a selector tree, holding its child rows.
    /// </summary>
    public interface IGroupedItemViewModel<TItem>
    {
        ObservableCollection<TItem> Items { get; }
    }
}
