// Stands in for DevExpress (Xpf.Grid): written from the callers in this project, not the vendor's code.
using System;

namespace DevExpress.Xpf.Grid
{
    public delegate void ShowingGroupFooterEventHandler(object sender, ShowingGroupFooterEventArgs e);

    /// <summary>A group footer about to be shown; clearing Allow hides it.</summary>
    public class ShowingGroupFooterEventArgs : EventArgs
    {
        public ShowingGroupFooterEventArgs(TableView source, int rowHandle)
        {
            Source = source;
            RowHandle = rowHandle;
        }

        public TableView Source { get; }

        public int RowHandle { get; }

        public bool Allow { get; set; } = true;
    }
}
