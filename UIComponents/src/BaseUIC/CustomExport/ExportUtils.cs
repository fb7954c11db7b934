using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport
{
    public static class ExportUtils
    {
        private const string XLS_FILTER = "Microsoft Excel files (*.xls)|*.xls";

        /// <summary>
        /// Asks where to save an Excel file; an empty string when the user cancels.
        /// </summary>
        public static string ShowExportToXlsDialog()
        {
            using (var dialog = new SaveFileDialog { Filter = XLS_FILTER, DefaultExt = "xls", AddExtension = true, OverwritePrompt = true })
            {
                return dialog.ShowDialog(Form.ActiveForm) == DialogResult.OK ? dialog.FileName : string.Empty;
            }
        }
    }
}
