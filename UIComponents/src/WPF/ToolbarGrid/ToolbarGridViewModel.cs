/*
 * Base for grid view models that can copy data from another item. It pairs a multi-selection list
 * with an async copy command and an export toggle. The copy command asks for confirmation before
 * replacing existing rows, then delegates to the subclass's CopyItemCore.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid
{
  public abstract class ToolbarGridViewModel<T, V, N> : MultiSelectionViewModel<T>
    where T : BaseViewModel
    where V : ItemViewModel<N>
  {
    private bool enableExport;
    private ObservableCollection<V> copyItems;

    protected ToolbarGridViewModel(DialogService dialogService)
    {
      DialogService = dialogService;
      // The command argument is the source item's id of type N.
      CopyItemCommand = new AsyncCommand<N>(CopyItem);
    }

    protected DialogService DialogService { get; }

    public IDelegateCommand CopyItemCommand { get; }

    public ObservableCollection<V> CopyItems
    {
      get => copyItems;
      set
      {
        SetPropertyValue(ref copyItems, value);
      }
    }

    public bool EnableExport
    {
      get => enableExport;
      set
      {
        SetPropertyValue(ref enableExport, value);
      }
    }

    private async Task CopyItem(N itemId)
    {
      // The question appears only when Items already has rows; an empty grid copies without
      // asking, and a declined question cancels the copy.
      if (Items.Any() && !DialogService.ShowQuestionMessage(Resources.DATA_WILL_BE_REPLACED_WITH_NEW_ONES_QUESTION))
      {
        return;
      }

      await CopyItemCore(itemId);
    }

    /// <summary>
    /// Subclasses load the data for the given id into the grid.
    /// </summary>
    protected abstract Task CopyItemCore(N item);
  }
}
