// Stands in for DevExpress (Mvvm): written from the callers in this project, not the vendor's code.
using System;
using System.Windows.Input;

namespace DevExpress.Mvvm
{
    /// <summary>Command that runs a parameterless action.</summary>
    public class DelegateCommand : DelegateCommand<object>
    {
        public DelegateCommand(Action execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? null : new Func<object, bool>(_ => canExecute()))
        {
        }
    }

    /// <summary>Command that runs an action with a typed parameter.</summary>
    public class DelegateCommand<T> : IDelegateCommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        /// <summary>
        /// In this stub, CanExecuteChanged is raised only by RaiseCanExecuteChanged. The WPF
        /// DelegateCommand in DevExpress by default also hooks CommandManager.RequerySuggested.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(T parameter) => canExecute == null || canExecute(parameter);

        public void Execute(T parameter)
        {
            if (CanExecute(parameter))
            {
                execute(parameter);
            }
        }

        bool ICommand.CanExecute(object parameter) => CanExecute(Convert(parameter));

        void ICommand.Execute(object parameter) => Execute(Convert(parameter));

        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private static T Convert(object parameter)
        {
            if (parameter == null || parameter is T)
            {
                return (T)parameter;
            }
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            return (T)(type.IsEnum ? Enum.Parse(type, parameter.ToString()) : System.Convert.ChangeType(parameter, type));
        }
    }
}
