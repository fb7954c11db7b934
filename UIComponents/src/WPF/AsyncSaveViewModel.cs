using System;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Dialog that saves to the server: Save runs only when every property is valid, and the
    /// window closes once the server took the data.
    /// </summary>
    public abstract class AsyncSaveViewModel : DialogViewModel
    {
        private bool isLoading;
        private bool saveEnabled = true;

        protected AsyncSaveViewModel()
        {
            SaveCommand = new AsyncCommand<object>(parameter => SaveIfValid(), parameter => SaveEnabled);
        }

        /// <summary>
        /// Cannot run again while a save is under way.
        /// </summary>
        public AsyncCommand<object> SaveCommand { get; }

        /// <summary>
        /// Whether Save can run; a dialog turns it off until it has what it saves.
        /// </summary>
        public bool SaveEnabled
        {
            get => saveEnabled;
            protected set
            {
                SetPropertyValue(ref saveEnabled, value);
                SaveCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// True while the data to edit is being loaded.
        /// </summary>
        public bool IsLoading
        {
            get => isLoading;
            protected set => SetPropertyValue(ref isLoading, value);
        }

        /// <summary>
        /// Raised with the server's answer to each save: true when it took the data.
        /// </summary>
        public event Action<bool> Saved;

        protected override void Ok()
        {
            SaveCommand.Execute(null);
        }

        private async Task SaveIfValid()
        {
            if (!Validate())
            {
                return;
            }

            try
            {
                await Save();
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
        }

        protected abstract Task Save();

        /// <summary>
        /// Closes the window when the save succeeded; on failure it stays open with what was typed.
        /// </summary>
        protected void OnSave(bool saved)
        {
            Saved?.Invoke(saved);
            if (saved)
            {
                Close(true);
            }
        }
    }
}
