// Stands in for DevExpress (XtraTreeList): written from the callers in this project, not the vendor's code.
using System.Collections.ObjectModel;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>The columns of a tree list.</summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = treeList;
            treeList.RefreshNodes();
        }
    }
}
