// Stands in for DevExpress (Export): written from the callers in this project, not the vendor's code.
namespace DevExpress.Export
{
    /// <summary>Whether pasted rows replace the focused rows or are added after them.</summary>
    public enum PasteMode
    {
        Default,
        Append
    }
}
