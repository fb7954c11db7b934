// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A node of a WPF tree list: its row object and child nodes.</summary>
    public class TreeListNode
    {
        public TreeListNode(object content)
        {
            Content = content;
        }

        public object Content { get; }

        public List<TreeListNode> Nodes { get; } = new List<TreeListNode>();

        public bool IsExpanded { get; set; }
    }
}
