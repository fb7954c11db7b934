// Stands in for DevExpress (XtraEditors.Mask): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Kind of input mask of a text editor.</summary>
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
        DateTime
    }
}
