// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// WPF grid. Master rows can be expanded and collapsed; this grid defines no detail grids, so
    /// an expanded row has no detail to show.
    /// </summary>
    public class GridControl : DataControlBase
    {
        private readonly HashSet<int> expandedRows = new HashSet<int>();

        public GridControl()
        {
            View = new TableView();
        }

        public new GridViewBase View
        {
            get => (GridViewBase)base.View;
            set => base.View = value;
        }

        public void ExpandMasterRow(int rowHandle) => expandedRows.Add(rowHandle);

        public void CollapseMasterRow(int rowHandle) => expandedRows.Remove(rowHandle);

        /// <summary>The detail of an expanded master row; null, as no detail grids are defined.</summary>
        public DataControlBase GetDetail(int rowHandle) => null;

        /// <summary>Group rows have negative handles; this grid does not group, so none is expanded.</summary>
        public bool IsGroupRowExpanded(int rowHandle) => false;
    }
}
