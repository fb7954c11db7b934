// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border drawn around an editor.</summary>
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }
}
