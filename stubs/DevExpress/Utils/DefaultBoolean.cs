// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>Three-state option: on, off, or the owner's default.</summary>
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }
}
