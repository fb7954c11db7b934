// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>Where a label's image sits beside its text.</summary>
    public enum ImageAlignToText
    {
        None,
        LeftCenter,
        RightCenter
    }
}
