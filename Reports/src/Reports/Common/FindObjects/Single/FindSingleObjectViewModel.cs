using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
    /// <summary>
    /// WPF search box for one object: Find sends the mask to the service and lists the rows found
    /// as item view models; a single row found is chosen at once. Choosing or clearing an item is
    /// announced through the messenger.
    /// </summary>
    internal abstract class FindSingleObjectViewModel<TRow, TItem> : BaseValidateViewModel where TItem : class
    {
        private const string FORMAT_FOUND = "{0} out of {1} found are shown.";
        private const string NOT_FOUND = "Nothing found";

        private readonly IFindSingleObjectService<TRow> service;
        private readonly IMessenger messenger;
        private string mask;
        private IReadOnlyList<TItem> items = new List<TItem>();
        private TItem selectedItem;
        private string info;

        protected FindSingleObjectViewModel(IFindSingleObjectService<TRow> service, IMessenger messenger)
        {
            this.service = service;
            this.messenger = messenger;
            FindCommand = new AsyncCommand<object>(parameter => Find());
            ClearCommand = new DelegateCommand(Clear);
        }

        public AsyncCommand<object> FindCommand { get; }

        public DelegateCommand ClearCommand { get; }

        public string Mask
        {
            get => mask;
            set => SetPropertyValue(ref mask, value);
        }

        public IReadOnlyList<TItem> Items
        {
            get => items;
            private set => SetPropertyValue(ref items, value);
        }

        /// <summary>
        /// Hint under the box: nothing found, or how many of the rows found are shown.
        /// </summary>
        public string Info
        {
            get => info;
            private set => SetPropertyValue(ref info, value);
        }

        public TItem SelectedItem
        {
            get => selectedItem;
            set
            {
                if (!SetPropertyValue(ref selectedItem, value))
                {
                    return;
                }

                if (value != null)
                {
                    messenger.Send(new FoundItemSelectedMessage<TItem>(value));
                }
                else
                {
                    messenger.Send(new FoundItemClearedMessage());
                }
            }
        }

        protected abstract TItem CreateItemViewModel(TRow row);

        /// <summary>
        /// Shows the row as the only item and chooses it.
        /// </summary>
        public void Select(TRow row)
        {
            TItem item = CreateItemViewModel(row);
            Items = new List<TItem> { item };
            Info = null;
            SelectedItem = item;
        }

        private async Task Find()
        {
            SelectedItem = null;
            FindObjects<TRow> found = await service.Find(mask);
            if (!found.IsLoaded || found.Objects.Count == 0)
            {
                Items = new List<TItem>();
                Info = NOT_FOUND;
                return;
            }

            Items = found.Objects.Select(CreateItemViewModel).ToList();
            Info = found.Objects.Count < found.TotalCount ? string.Format(FORMAT_FOUND, found.Objects.Count, found.TotalCount) : null;
            if (Items.Count == 1)
            {
                SelectedItem = Items[0];
            }
        }

        private void Clear()
        {
            Mask = string.Empty;
            Items = new List<TItem>();
            Info = null;
            SelectedItem = null;
        }
    }
}
