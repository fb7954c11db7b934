// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Xpf.Editors
{
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>Lets a handler choose the text an editor shows for its value.</summary>
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object editValue, string displayText)
        {
            EditValue = editValue;
            DisplayText = displayText;
        }

        public object EditValue { get; }

        public string DisplayText { get; set; }

        public bool Handled { get; set; }
    }
}
