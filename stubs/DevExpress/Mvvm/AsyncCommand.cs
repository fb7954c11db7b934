// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>Command that starts an asynchronous action; it cannot run again until the task ends.</summary>
    public class AsyncCommand<T> : IDelegateCommand
    {
        private readonly Func<T, Task> execute;
        private readonly Func<T, bool> canExecute;
        private bool isExecuting;

        public AsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => !isExecuting && (canExecute == null || canExecute(Convert(parameter)));

        public async void Execute(object parameter)
        {
            if (!CanExecute(parameter))
            {
                return;
            }
            SetExecuting(true);
            try
            {
                await execute(Convert(parameter));
            }
            finally
            {
                SetExecuting(false);
            }
        }

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private static T Convert(object parameter) => parameter is T value ? value : default(T);

        private void SetExecuting(bool value)
        {
            isExecuting = value;
            RaiseCanExecuteChanged();
        }
    }
}
