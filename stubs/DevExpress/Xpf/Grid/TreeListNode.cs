// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
namespace DevExpress.Xpf.Grid
{
    /// <summary>A node of a WPF tree list: its row object.</summary>
    public class TreeListNode
    {
        public TreeListNode(object content)
        {
            Content = content;
        }

        public object Content { get; }
    }
}
