/*
 * Copies the display text of every visible data row in one column to the clipboard as a single
 * multi-line string. The column is the one the view's grid menu was opened on, or the current
 * column when there is no menu info. CanExecute allows the copy only when rows are visible and the
 * ReportGridViewModel in DataContext enables copy and export.
 */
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
            GridColumn column =
                ((TableView) gridControl.View).GridMenu.MenuInfo?.Column ?? gridControl.CurrentColumn;

            List<string> fullColumnText = new List<string>();
            // Walks visible indices, so rows inside collapsed groups are not included.
            // Negative handles are group rows and are skipped.
            for (int i = 0; i < gridControl.VisibleRowCount; i++)
            {
                int rowHandle = gridControl.GetRowHandleByVisibleIndex(i);
                if (rowHandle < 0)
                {
                    continue;
                }

                fullColumnText.Add(gridControl.GetCellDisplayText(rowHandle, column));
            }

            Clipboard.Clear();
            Clipboard.SetDataObject(fullColumnText.GetMultiLineString());
        }

        public bool CanExecute()
        {
            // DataContext is cast directly, so a non-null DataContext of another type throws
            // instead of returning false, while a null DataContext gives false.
            ReportGridViewModel gridViewModel = (ReportGridViewModel)gridControl.DataContext;
            return gridControl.VisibleRowCount > 0 && gridViewModel != null && gridViewModel.EnableCopyAndExportData;
        }
    }
}
