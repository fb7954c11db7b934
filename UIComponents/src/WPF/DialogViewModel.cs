using System;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// View model of a dialog window: OK closes it with true once every property is valid, Cancel
    /// with false. The window listens to CloseRequested.
    /// </summary>
    public abstract class DialogViewModel : BaseValidateViewModel
    {
        protected DialogViewModel()
        {
            OkCommand = new DelegateCommand(Ok);
            CancelCommand = new DelegateCommand(Cancel);
        }

        public DelegateCommand OkCommand { get; }

        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// Raised with the dialog result when the window should close.
        /// </summary>
        public event Action<bool?> CloseRequested;

        protected void Close(bool? dialogResult = null)
        {
            CloseRequested?.Invoke(dialogResult);
        }

        protected virtual void Ok()
        {
            if (Validate())
            {
                Close(true);
            }
        }

        protected virtual void Cancel()
        {
            Close(false);
        }
    }
}
