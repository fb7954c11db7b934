// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Editor whose popup lists its items; the clicked item becomes EditValue.</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        private ListBox listBox;

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public object SelectedItem
        {
            get => Properties.Items.Contains(EditValue) ? EditValue : null;
            set => EditValue = value;
        }

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        public event System.EventHandler SelectedValueChanged;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedValueChanged?.Invoke(this, System.EventArgs.Empty);
        }

        protected override Control GetPopupContent()
        {
            var items = Properties.Sorted ? Properties.Items.OrderBy(item => item?.ToString()).ToArray() : Properties.Items.ToArray();
            listBox = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            listBox.Items.AddRange(items);
            listBox.Height = System.Math.Min(items.Length, 12) * listBox.ItemHeight + 4;
            listBox.SelectedItem = EditValue;
            listBox.Click += (s, e) => ClosePopup();
            listBox.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    ClosePopup();
                }
            };
            return listBox;
        }

        protected override object GetPopupValue() => listBox?.SelectedItem ?? EditValue;
    }
}
