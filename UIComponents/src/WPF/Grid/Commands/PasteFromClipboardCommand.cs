/*
 * Replaces all rows in a grid's items list with rows pasted from the clipboard. If rows already
 * exist, the user must confirm first; the view then pastes in Append mode with the first column
 * current. The finally block runs even when pasting throws: it moves focus to the first focusable
 * column, selects row 0 and resets PasteMode to Default.
 */
using System.Collections;
using System.Linq;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using DevExpress.Export;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    public class PasteFromClipboardCommand
    {
        private readonly GridControl gridControl;
        private readonly DialogService dialogService;

        public PasteFromClipboardCommand(GridControl gridControl, DialogService dialogService)
        {
            this.gridControl = gridControl;
            this.dialogService = dialogService;
        }

        /// <summary>
        /// ItemsSource must be an IList, because Count and Clear are called on it directly.
        /// </summary>
        private IList Rows => (IList) gridControl.ItemsSource;

        private TableView TableView => (TableView) gridControl.View;

        public void Execute()
        {
            var sourceGridRows = Rows;
            // An empty list skips the question; declining the question leaves the existing rows
            // untouched.
            if (sourceGridRows.Count > 0 && !dialogService.ShowQuestionMessage(Resources.DATA_WILL_BE_REPLACED_WITH_NEW_ONES_QUESTION))
            {
                return;
            }

            sourceGridRows.Clear();
            gridControl.Focus();
            TableView.PasteMode = PasteMode.Append;

            try
            {
                FocusFirstColumn();
                TableView.OnPaste();
            }
            finally
            {
                FocusFirstFocusableColumn();
                TableView.FocusedRowHandle = 0;
                gridControl.SelectedItems.Clear();
                gridControl.SelectItem(0);
                TableView.PasteMode = PasteMode.Default;
            }
        }

        private void FocusFirstColumn()
        {
            // First throws when the grid has no columns, and AllowFocus is not checked here.
            gridControl.CurrentColumn = gridControl.Columns.First();
        }

        /// <summary>
        /// If no column allows focus, the current column stays the one set before the paste.
        /// </summary>
        private void FocusFirstFocusableColumn()
        {
            foreach (GridColumn gridControlColumn in gridControl.Columns)
            {
                if (!gridControlColumn.AllowFocus)
                {
                    continue;
                }

                gridControl.CurrentColumn = gridControlColumn;
                break;
            }
        }
    }
}
