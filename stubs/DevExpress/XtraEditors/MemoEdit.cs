// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Multi-line text editor; Enter starts a new line.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Size = new Size(100, 96);
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        public string[] Lines { get => TextBox.Lines; set => EditValue = string.Join("\r\n", value); }

        protected override TextBox CreateTextBox() => new TextBox { Multiline = true, AcceptsReturn = true, WordWrap = true, AutoSize = false };

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (InnerControl != null)
            {
                TextBox.ScrollBars = Properties.ScrollBars;
            }
        }
    }
}
