// Stands in for DevExpress (Xpf.RichEdit): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.RichEdit
{
    /// <summary>The views a rich editor can show its document in.</summary>
    public class RichEditViews
    {
        public RichEditView SimpleView { get; } = new RichEditView();
    }
}
