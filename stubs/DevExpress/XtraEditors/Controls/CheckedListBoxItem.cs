// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>An item of a checked list: its value, text and check state.</summary>
    public class CheckedListBoxItem
    {
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled)
        {
            Value = value;
            Description = description;
            CheckState = checkState;
            Enabled = enabled;
        }

        public object Value { get; set; }

        public string Description { get; set; }

        public CheckState CheckState { get; set; }

        public bool Enabled { get; set; }

        public override string ToString() => Description ?? Value?.ToString() ?? string.Empty;
    }
}
