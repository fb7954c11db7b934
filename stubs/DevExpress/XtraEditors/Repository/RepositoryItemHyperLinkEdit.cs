// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a link editor; Caption, when set, is shown instead of the link.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        private string caption;

        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }

        public override BaseEdit CreateEditor() => new HyperLinkEdit();
    }
}
