/*
 * Binds a WinForms drop-down list to a view model that it reaches only by reflection. The model's
 * Items are listed after a leading no-choice entry, its SelectedKey decides which entry is shown,
 * and the user's pick is written back to SelectedKey. SetDataContext must be called before
 * anything is shown; it subscribes to property and collection change events so that either side of
 * the binding can change first. The showing flag marks changes the control makes itself, so they
 * are not echoed back to the data context.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// A combo box that shows the Items of its data context (a view model) by their captions and
    /// keeps the data context's SelectedKey on the key of the chosen item, bound by those names; a
    /// first entry stands for no choice.
    /// </summary>
    public class ComboBoxViewControl : UserControl
    {
        private readonly ComboBox comboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private object dataContext;
        private string nullText;
        /// <summary>
        /// True while the control rewrites its own items or selection; ItemSelected ignores any
        /// SelectedIndexChanged raised in that time.
        /// </summary>
        private bool showing;

        public ComboBoxViewControl()
        {
            Controls.Add(comboBox);
            comboBox.SelectedIndexChanged += (sender, args) => ItemSelected();
        }

        /// <summary>
        /// Raised when the user picks another item.
        /// </summary>
        [Browsable(false)]
        public Action OnSelectedItemChanged { get; set; }

        public void SetDataContext<TItem>(object context, string noneText) where TItem : IItemViewModel
        {
            // Unhooks the old data context so its SelectedKey changes no longer move this combo
            // box.
            if (dataContext is INotifyPropertyChanged previous)
                previous.PropertyChanged -= DataContextChanged;
            dataContext = context;
            nullText = noneText;
            if (context is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += DataContextChanged;
            // Any change to the Items collection rebuilds the whole list and then reapplies the
            // selection.
            if (Items is INotifyCollectionChanged collection)
                collection.CollectionChanged += (sender, args) => ShowItems<TItem>();
            ShowItems<TItem>();
        }

        /// <summary>
        /// Null when there is no data context or it has no Items property; ShowItems then shows
        /// only the no-choice entry.
        /// </summary>
        private IEnumerable Items => (IEnumerable)dataContext?.GetType().GetProperty("Items")?.GetValue(dataContext);

        private object SelectedKey
        {
            get => dataContext?.GetType().GetProperty("SelectedKey")?.GetValue(dataContext);
            set => dataContext?.GetType().GetProperty("SelectedKey")?.SetValue(dataContext, value);
        }

        private static object KeyOf(object item)
        {
            return item?.GetType().GetProperty("Key")?.GetValue(item);
        }

        private void DataContextChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "SelectedKey")
                ShowSelection();
        }

        private void ShowItems<TItem>() where TItem : IItemViewModel
        {
            showing = true;
            comboBox.Items.Clear();
            comboBox.Items.Add(nullText);
            // Only items of type TItem are listed; anything else in Items is left out.
            comboBox.Items.AddRange((Items?.OfType<TItem>() ?? Enumerable.Empty<TItem>()).Cast<object>().ToArray());
            showing = false;
            ShowSelection();
        }

        private void ShowSelection()
        {
            showing = true;
            object key = SelectedKey;
            // Skip(1) keeps the no-choice text from being matched. A key that matches no item
            // selects index 0, the no-choice entry.
            object selected = comboBox.Items.Cast<object>().Skip(1).FirstOrDefault(item => Equals(KeyOf(item), key));
            comboBox.SelectedIndex = selected == null ? 0 : comboBox.Items.IndexOf(selected);
            showing = false;
        }

        private void ItemSelected()
        {
            if (showing)
                return;
            // Index 0 (no choice) or -1 writes null; any other index writes the chosen item's Key.
            // Writing SelectedKey may raise PropertyChanged, which calls ShowSelection and
            // reselects the same item.
            SelectedKey = comboBox.SelectedIndex <= 0 ? null : KeyOf(comboBox.SelectedItem);
            OnSelectedItemChanged?.Invoke();
        }
    }
}
