// Stands in for DevExpress (Xpf.Editors): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Editors
{
    /// <summary>Ids of the WPF editors' strings.</summary>
    public enum EditorStringId
    {
        Ok,
        Cancel,
        Clear
    }
}
