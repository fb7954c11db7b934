using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Items
{
    /// <summary>
    /// Grid rows with the rows selected in the grid.
    /// </summary>
    public abstract class MultiSelectionViewModel<T> : BaseValidateViewModel
        where T : BaseViewModel
    {
        protected MultiSelectionViewModel()
        {
            Items = new ObservableCollection<T>();
            SelectedItems = new ObservableCollection<T>();
        }

        public ObservableCollection<T> Items { get; }

        public ObservableCollection<T> SelectedItems { get; }
    }
}
