// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a combo box: its items and how they are offered.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();

        public bool Sorted { get; set; }

        public bool AutoComplete { get; set; } = true;

        public override BaseEdit CreateEditor() => new ComboBoxEdit();
    }
}
