// Stands in for DevExpress (XtraEditors.Repository): written from the callers in this project, not the vendor's code.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a picture editor.</summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool ShowMenu { get; set; } = true;

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public override BaseEdit CreateEditor() => new PictureEdit();
    }
}
