/*
 * Dialog for importing operations from a CSV file. The user picks a file and a separator, and both
 * action buttons stay disabled until the file exists and the separator is not empty. Validate and
 * Import each read the whole file again, clear the previous result and start an asynchronous
 * server call. Validate shows the server's verdict and its per-line comments, while Import also
 * sends the typed comment and the notification flag and reports when the call completes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.UploadCSVFile;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations
{
    /// <summary>
    /// Dialog importing operations from a CSV file: the file and the separator of its values.
    /// Validate has the server check the file and lists the lines it commented; Import sends the
    /// file with the comment typed and whether the players are notified.
    /// </summary>
    internal class ImportOperationsForm : Form
    {
        private readonly IServer server;
        private readonly TextBox filePath = new TextBox { Width = 250 };
        private readonly Button browse = new Button { Text = "Browse..." };
        private readonly TextBox separator = new TextBox { Text = ",", Width = 30 };
        /// <summary>
        /// Starts disabled; UpdateState enables it together with Import.
        /// </summary>
        private readonly Button validate = new Button { Text = "Validate", Enabled = false };
        private readonly Label result = new Label { AutoSize = true };
        private readonly ListBox comments = new ListBox { Width = 350, Height = 120 };
        private readonly TextBox comment = new TextBox { Width = 250, Multiline = true, Height = 60 };
        private readonly CheckBox sendNotifications = new CheckBox { Text = "Send notifications", AutoSize = true };
        private readonly Button import = new Button { Text = "Import", Enabled = false };
        /// <summary>
        /// With CancelButton set to it below, Escape or this button closes the dialog with Cancel.
        /// </summary>
        private readonly Button close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

        public ImportOperationsForm(IServer server)
        {
            this.server = server;
            Text = "Import operations";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            CancelButton = close;

            // Controls fill the three columns row by row in the order they are added, so the order
            // below is the layout; the spans give the result, list, comment and check box wider
            // cells.
            var layout = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "CSV file", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(filePath);
            layout.Controls.Add(browse);
            layout.Controls.Add(new Label { Text = "Separator", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(separator);
            layout.Controls.Add(validate);
            layout.Controls.Add(result);
            layout.SetColumnSpan(result, 3);
            layout.Controls.Add(comments);
            layout.SetColumnSpan(comments, 3);
            layout.Controls.Add(new Label { Text = "Comment", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(comment);
            layout.SetColumnSpan(comment, 2);
            layout.Controls.Add(sendNotifications);
            layout.SetColumnSpan(sendNotifications, 3);
            layout.Controls.Add(import);
            layout.Controls.Add(close);
            Controls.Add(layout);

            // Any edit of the path or the separator rechecks whether the buttons may be enabled.
            filePath.TextChanged += (sender, e) => UpdateState();
            separator.TextChanged += (sender, e) => UpdateState();
            browse.Click += OnBrowse;
            validate.Click += OnValidate;
            import.Click += OnImport;
        }

        private void UpdateState()
        {
            // File.Exists returns false for an empty or invalid path instead of throwing, so any
            // typed text just keeps the buttons disabled.
            validate.Enabled = import.Enabled = File.Exists(filePath.Text) && separator.Text.Length > 0;
        }

        private void OnBrowse(object sender, EventArgs e)
        {
            // The chosen name goes into the text box, whose TextChanged then runs UpdateState.
            using (var dialog = new OpenFileDialog { Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*" })
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    filePath.Text = dialog.FileName;
        }

        private BLCsvImportData ReadFile()
        {
            // Results are cleared before each call, so nothing from an earlier call stays shown
            // while the new one runs.
            result.Text = string.Empty;
            comments.Items.Clear();
            // The separator is passed as typed.
            return new BLCsvImportData(File.ReadAllText(filePath.Text), separator.Text);
        }

        /// <summary>
        /// The server's check: its verdict and, a line each, what it found on which line.
        /// </summary>
        private void OnValidate(object sender, EventArgs e)
        {
            // The file is read when the button is clicked, so edits made to it since the last
            // check are seen.
            var call = new CasinoServiceMethodCall(MethodIdCM.VALIDATE_IMPORT_OPERATIONS_FROM_CSV, new object[] { ReadFile().CreateTransport() }, server);
            call.CallCompleted += (completed) =>
            {
                // If the reply holds no validation result, the cleared result and list stay empty.
                BLCsvValidationResult validation = completed.ReturnedObjects.OfType<BLCsvValidationResult>().FirstOrDefault();
                if (validation == null)
                    return;
                result.Text = validation.Success ? "The file is valid" : "The file is not valid:";
                comments.Items.AddRange(validation.Comments.Select(line => (object)("Line " + line.Line + ": " + line.Comment)).ToArray());
            };
            call.StartAsync();
        }

        private void OnImport(object sender, EventArgs e)
        {
            var call = new CasinoServiceMethodCall(MethodIdCM.IMPORT_OPERATIONS_FROM_CSV,
                new object[] { ReadFile().CreateTransport(), comment.Text, sendNotifications.Checked }, server);
            // The message is set when the call completes; the returned objects are not read.
            call.CallCompleted += (completed) => result.Text = "The operations were imported";
            call.StartAsync();
        }
    }
}
