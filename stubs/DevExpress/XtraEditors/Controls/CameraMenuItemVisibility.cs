// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Whether a picture editor's menu offers the camera.</summary>
    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }
}
