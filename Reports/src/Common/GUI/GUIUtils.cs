using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    /// <summary>
    /// Dialogs that the reports share: saving a CSV file and telling the errors that the server
    /// found in a request; and running a server call's answer on the thread of the form it fills.
    /// </summary>
    internal static class GUIUtils
    {
        /// <summary>
        /// The path of the CSV file that the user chose; null when the dialog is cancelled.
        /// </summary>
        public static string ShowSaveCSVFileDialog()
        {
            using (var dialog = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*", DefaultExt = "csv", AddExtension = true })
                return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
        }

        /// <summary>
        /// Writes the text to the CSV file that the user chooses; nothing when the dialog is
        /// cancelled.
        /// </summary>
        public static void ShowSaveCSVFileDialog(string content)
        {
            string path = ShowSaveCSVFileDialog();
            if (!string.IsNullOrEmpty(path))
                File.WriteAllText(path, content);
        }

        public static void ShowLogicErrorMessages(IEnumerable<BLLogicError> errors)
        {
            MessageHelper.ShowErrorMessage(string.Join(Environment.NewLine, errors.Select(error => error.ToString())));
        }

        public static void OnUiThread(this Control control, Action action)
        {
            if (control.InvokeRequired)
                control.BeginInvoke(action);
            else
                action();
        }
    }
}
