using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// A checked list with select-all, unselect-all and invert commands.
    /// </summary>
    public interface IItemsListViewModel<TItem>
    {
        ObservableCollection<TItem> SelectedItems { get; }

        bool SelectedAll { get; }

        ICommand SelectAllCommand { get; }

        ICommand UnselectAllCommand { get; }

        ICommand InvertSelectionCommand { get; }
    }
}
