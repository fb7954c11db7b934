// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>How a label sizes itself to its text.</summary>
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }
}
