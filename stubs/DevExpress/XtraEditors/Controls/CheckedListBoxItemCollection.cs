// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The items of a checked list.</summary>
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        public CheckedListBoxItem Add(object value, bool isChecked)
        {
            var item = new CheckedListBoxItem(value, null, isChecked ? CheckState.Checked : CheckState.Unchecked, true);
            Add(item);
            return item;
        }
    }
}
