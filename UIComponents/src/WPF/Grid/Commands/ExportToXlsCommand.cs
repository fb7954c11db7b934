/*
 * Exports the grid's view to an XLS file chosen in a save dialog. The dialog is shown again while
 * the chosen file exists and reports an open error. Any exception from the dialog or the export
 * goes to MessageHelper.ProcessGUIError instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    public class ExportToXlsCommand
    {
        private readonly GridControl gridControl;

        public ExportToXlsCommand(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public void Execute()
        {
            try
            {
                string path = ExportUtils.ShowExportToXlsDialog();

                string fileOpenErrorMessage;
                // A path is accepted when it does not exist or FileHelper returns no error message
                // for it. A null or empty path also ends the loop, because File.Exists is false
                // for it, and then nothing is exported.
                while (File.Exists(path) && !string.IsNullOrEmpty(
                           fileOpenErrorMessage = FileHelper.GetFileOpenErrorMessage(path)))
                {
                    MessageDialog.Show(fileOpenErrorMessage, "Can't export", MessageBoxIcon.Exclamation);
                    path = ExportUtils.ShowExportToXlsDialog();
                }

                if (!string.IsNullOrEmpty(path))
                {
                    gridControl.View.ExportToXls(path);
                }
            }
            catch (Exception error)
            {
                MessageHelper.ProcessGUIError(error);
            }
        }

        public bool CanExecute()
        {
            // Export is allowed only when ItemsSource is set and has at least one item.
            return gridControl.ItemsSource != null && ((IEnumerable<object>) gridControl.ItemsSource).Any();
        }
    }
}
