// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Combo box whose popup lists check boxes. EditValue is the checked values joined by the
    /// separator; setting it checks the items whose values it names.
    /// </summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private CheckedListBox listBox;

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        /// <summary>Checks the items named by EditValue.</summary>
        public void RefreshEditValue()
        {
            var names = (EditValue as string ?? string.Empty).Split(Properties.SeparatorChar).Select(name => name.Trim()).ToList();
            foreach (var item in Properties.Items)
            {
                item.CheckState = names.Contains(item.Value?.ToString()) ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();

        protected override void OnEditValueChanged()
        {
            RefreshEditValue();
            base.OnEditValueChanged();
        }

        protected override Control GetPopupContent()
        {
            listBox = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
            foreach (var item in Properties.Items)
            {
                listBox.Items.Add(item, item.CheckState);
            }
            listBox.Height = System.Math.Min(Properties.Items.Count, 12) * listBox.ItemHeight + 6;
            listBox.ItemCheck += (s, e) => ((Controls.CheckedListBoxItem)listBox.Items[e.Index]).CheckState = e.NewValue;
            return listBox;
        }

        protected override object GetPopupValue() => Properties.GetCheckedItemsString();
    }
}
