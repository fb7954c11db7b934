// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>A popup closing with the value it chose; clearing AcceptValue keeps the old value.</summary>
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue, PopupCloseMode closeMode)
        {
            Value = value;
            AcceptValue = acceptValue;
            CloseMode = closeMode;
        }

        public PopupCloseMode CloseMode { get; }

        public object Value { get; set; }

        public bool AcceptValue { get; set; }
    }
}
