// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a multi-line text editor.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars { get => scrollBars; set { scrollBars = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new MemoEdit();
    }
}
