// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>The child nodes of a node, or the top nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeList treeList;

        internal TreeListNodes(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public int Count => nodes.Count;

        public TreeListNode this[int index] => nodes[index];

        public TreeListNode FirstNode => nodes.Count > 0 ? nodes[0] : null;

        public TreeListNode LastNode => nodes.Count > 0 ? nodes[nodes.Count - 1] : null;

        public int IndexOf(TreeListNode node) => nodes.IndexOf(node);

        public void Clear()
        {
            nodes.Clear();
            treeList.RefreshNodes();
        }

        internal void Insert(int index, TreeListNode node) => nodes.Insert(index, node);

        internal bool Remove(TreeListNode node) => nodes.Remove(node);

        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
