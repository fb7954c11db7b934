// Stands in for DevExpress (XtraEditors.Controls): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Predefined look of an editor button.</summary>
    public enum ButtonPredefines
    {
        Ellipsis,
        Combo,
        Plus,
        Search,
        Delete,
        Glyph
    }
}
