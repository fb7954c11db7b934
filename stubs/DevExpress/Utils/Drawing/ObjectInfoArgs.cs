// Stands in for DevExpress (Utils.Drawing): written from the callers in this project, not the vendor's code.
namespace DevExpress.Utils.Drawing
{
    /// <summary>How a painted element is to be drawn.</summary>
    public class ObjectInfoArgs
    {
        public ObjectState State { get; set; }
    }
}
