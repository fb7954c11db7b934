using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A list of three-state check boxes; checked and undecided items are the selected ones.
    /// </summary>
    public interface IThreeStatesItemsListViewModel<TItem>
    {
        ObservableCollection<TItem> SelectedItems { get; }

        ICommand UnselectAllCommand { get; }
    }
}
