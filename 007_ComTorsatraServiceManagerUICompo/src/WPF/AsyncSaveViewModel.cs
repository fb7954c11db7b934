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
        private bool isSaving;

        protected AsyncSaveViewModel()
        {
            SaveCommand = new AsyncCommand(SaveIfValid, () => !IsSaving);
        }

        public AsyncCommand SaveCommand { get; }

        public bool IsSaving
        {
            get => isSaving;
            private set => SetPropertyValue(ref isSaving, value);
        }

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

            IsSaving = true;
            try
            {
                await Save();
            }
            catch (Exception error)
            {
                MessageHelper.ProcessError(error);
            }
            finally
            {
                IsSaving = false;
            }
        }

        protected abstract Task Save();

        /// <summary>
        /// Closes the window when the save succeeded; on failure it stays open with what was typed.
        /// </summary>
        protected void OnSave(bool saved)
        {
            if (saved)
            {
                Close(true);
            }
        }
    }
}
