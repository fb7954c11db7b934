// Stands in for DevExpress (Utils.Drawing): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils.Drawing
{
    /// <summary>Drawing state of a painted element.</summary>
    public enum ObjectState
    {
        Normal,
        Disabled
    }
}
