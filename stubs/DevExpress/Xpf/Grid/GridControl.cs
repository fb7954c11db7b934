// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System.Collections.Generic;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// WPF grid. Master rows can be expanded to show a detail grid registered for them with
    /// SetDetail; a grid without details has none to show.
    /// </summary>
    public class GridControl : DataControlBase
    {
        private readonly Dictionary<int, DataControlBase> details = new Dictionary<int, DataControlBase>();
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

        public void SetDetail(int rowHandle, DataControlBase detail) => details[rowHandle] = detail;

        public void ExpandMasterRow(int rowHandle) => expandedRows.Add(rowHandle);

        public void CollapseMasterRow(int rowHandle) => expandedRows.Remove(rowHandle);

        public bool IsMasterRowExpanded(int rowHandle) => expandedRows.Contains(rowHandle);

        /// <summary>The detail of an expanded master row; null when it is collapsed or has none.</summary>
        public DataControlBase GetDetail(int rowHandle) => expandedRows.Contains(rowHandle) && details.TryGetValue(rowHandle, out var detail) ? detail : null;

        /// <summary>Group rows have negative handles; this grid does not group, so none is expanded.</summary>
        public bool IsGroupRowExpanded(int rowHandle) => false;
    }
}
