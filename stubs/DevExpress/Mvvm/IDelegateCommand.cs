// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>A command whose CanExecute can be re-queried by its owner.</summary>
    public interface IDelegateCommand : ICommand
    {
        void RaiseCanExecuteChanged();
    }
}
