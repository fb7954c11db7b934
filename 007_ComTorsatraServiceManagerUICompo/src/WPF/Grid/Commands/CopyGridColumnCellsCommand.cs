using System.Collections.Generic;
using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    public class CopyGridColumnCellsCommand
    {
        private readonly GridControl gridControl;

        public CopyGridColumnCellsCommand(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public void Execute()
        {
            // Prefers the column whose context menu was opened, and otherwise uses the current
            // column.
            GridColumn column =
                ((TableView) gridControl.View).GridMenu.MenuInfo?.Column ?? (GridColumn) gridControl.CurrentColumn;

            // Negative handles are group rows. In that case the loop starts at data row 0.
            int startRowHandle = gridControl.GetRowHandleByVisibleIndex(0);
            if (startRowHandle < 0)
            {
                startRowHandle = 0;
            }

            int endRowHandle = gridControl.GetRowHandleByVisibleIndex(gridControl.VisibleRowCount - 1);

            List<string> fullColumnText = new List<string>();
            // Walks row handles rather than visible indices, so it assumes data handles run
            // contiguously between the first and last visible rows.
            for (int i = startRowHandle; i <= endRowHandle; i++)
            {
                fullColumnText.Add(gridControl.GetCellDisplayText(i, column));
            }

            Clipboard.Clear();
            Clipboard.SetDataObject(fullColumnText.GetMultiLineString());
        }

        public bool CanExecute()
        {
            // Throws if DataContext is some other non-null type.
            ReportGridViewModel gridViewModel = (ReportGridViewModel)gridControl.DataContext;
            return gridControl.VisibleRowCount > 0 && gridViewModel != null && gridViewModel.EnableCopyAndExportData;
        }
    }
}
