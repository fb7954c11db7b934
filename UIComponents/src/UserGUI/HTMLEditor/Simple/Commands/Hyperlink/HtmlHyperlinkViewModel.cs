/*
 * Backs the hyperlink dialog with a link name and URL. SaveCommand and CancelCommand raise the
 * Saved or Canceled event and clear both fields, so the next use starts empty.
 */
using System;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.HTMLEditor.Simple.Commands.Hyperlink
{
    public class HtmlHyperlinkViewModel : BaseViewModel
    {
        private string name;
        private string url;

        public HtmlHyperlinkViewModel()
        {
            SaveCommand = new DelegateCommand(Save);
            CancelCommand = new DelegateCommand(Cancel);
        }

        public DelegateCommand SaveCommand { get; }

        public DelegateCommand CancelCommand { get; }

        public string Name
        {
            get => name;
            set => SetPropertyValue(ref name, value, () => Name);
        }

        public string Url
        {
            get => url;
            set => SetPropertyValue(ref url, value, () => Url);
        }

        public event Action Saved;

        public event Action Canceled;

        public void Reset()
        {
            Name = null;
            Url = null;
        }

        private void Save()
        {
            // Saved is raised before Reset so its handlers can still read Name and Url.
            Saved?.Invoke();

            Reset();
        }

        private void Cancel()
        {
            // Cancel clears first, so the fields are already null when Canceled handlers run.
            Reset();

            Canceled?.Invoke();
        }
    }
}
