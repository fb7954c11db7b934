// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Xpf.Editors
{
    public delegate void EditValueChangingEventHandler(object sender, EditValueChangingEventArgs e);

    /// <summary>A value about to change; setting IsCancel keeps the old one.</summary>
    public class EditValueChangingEventArgs : EventArgs
    {
        public EditValueChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }

        public object NewValue { get; }

        public bool IsCancel { get; set; }
    }
}
