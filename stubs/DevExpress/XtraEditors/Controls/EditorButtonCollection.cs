// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The buttons of a button editor; any change raises CollectionChanged.</summary>
    public class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;

        public void AddRange(EditorButton[] buttons)
        {
            foreach (var button in buttons)
            {
                Add(button);
            }
        }

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            item.Changed += OnButtonChanged;
            item.Collection = this;
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnButtonChanged;
            this[index].Collection = null;
            base.RemoveItem(index);
            OnButtonChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (var button in this)
            {
                button.Changed -= OnButtonChanged;
                button.Collection = null;
            }
            base.ClearItems();
            OnButtonChanged(this, EventArgs.Empty);
        }

        private void OnButtonChanged(object sender, EventArgs e) => CollectionChanged?.Invoke(this, EventArgs.Empty);
    }
}
