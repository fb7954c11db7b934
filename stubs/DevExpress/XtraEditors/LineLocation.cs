// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>Where a label draws its line.</summary>
    public enum LineLocation
    {
        Default,
        Top,
        Bottom
    }
}
