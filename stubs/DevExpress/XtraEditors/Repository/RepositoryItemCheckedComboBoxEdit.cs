// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box whose popup checks several items.</summary>
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();

        public char SeparatorChar { get; set; } = ',';

        public bool ShowButtons { get; set; } = true;

        /// <summary>The checked items' values joined by the separator and a space.</summary>
        public string GetCheckedItemsString()
        {
            return string.Join(SeparatorChar + " ", Items.Where(item => item.CheckState == CheckState.Checked).Select(item => item.Value));
        }

        public override BaseEdit CreateEditor() => new CheckedComboBoxEdit();
    }
}
