// Stands in for DevExpress (Utils): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils
{
    /// <summary>How text that does not fit is cut.</summary>
    public enum Trimming
    {
        Default,
        None,
        EllipsisCharacter
    }
}
