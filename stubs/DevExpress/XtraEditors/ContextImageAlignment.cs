// Stands in for DevExpress (XtraEditors): written from the callers in this project, not the vendor's code.
namespace DevExpress.XtraEditors
{
    /// <summary>Side of a text editor where its context image sits.</summary>
    public enum ContextImageAlignment
    {
        Left,
        Right
    }
}
