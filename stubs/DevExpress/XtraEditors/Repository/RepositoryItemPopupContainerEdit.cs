// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor whose popup shows a PopupContainerControl.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }

        public override BaseEdit CreateEditor() => new PopupContainerEdit();
    }
}
