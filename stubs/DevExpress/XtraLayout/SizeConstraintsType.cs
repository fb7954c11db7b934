// Stands in for DevExpress (XtraLayout): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraLayout
{
    /// <summary>Whether a layout item's MinSize and MaxSize apply.</summary>
    public enum SizeConstraintsType
    {
        Default,
        Custom
    }
}
