// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a check box editor.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;

        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }

        public bool AutoWidth { get; set; }

        public override BaseEdit CreateEditor() => new CheckEdit();
    }
}
