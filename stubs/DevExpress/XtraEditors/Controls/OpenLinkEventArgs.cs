// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);

    /// <summary>A link about to open; a handler that opens it itself sets Handled.</summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue)
        {
            EditValue = editValue;
        }

        public object EditValue { get; set; }

        public bool Handled { get; set; }
    }
}
