/*
 * Builds a two-column window for a remote system's parameters. Name and integration type are
 * read-only labels. Each text box writes every change straight into the parameters object, so the
 * object always holds what is on screen. Save only raises SaveRequested and leaves saving and
 * closing to the subscriber; Cancel closes the window, but edits already written into the
 * parameters stay there.
 */
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem
{
    /// <summary>
    /// Window of a remote system: its name and integration type are shown, its login, password
    /// and addresses are edited in place on the parameters.
    /// </summary>
    internal class EditRemoteSystemForm : Form
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };

        public EditRemoteSystemForm(BLRemoteSystemParameters parameters)
        {
            Text = parameters.Name;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            StartPosition = FormStartPosition.CenterScreen;
            AddRow("Remote system", new Label { Text = parameters.Name, AutoSize = true });
            // Convert.ToString gives the integration type's text form, and an empty string when it
            // is null.
            AddRow("Integration type", new Label { Text = Convert.ToString(parameters.IntegrationType), AutoSize = true });
            // The parameters object is changed on every keystroke, not on Save.
            LoginEdit = AddText("Login", parameters.Login, value => parameters.Login = value);
            PasswordEdit = AddText("Password", parameters.Password, value => parameters.Password = value);
            WebserviceUrlEdit = AddText("Webservice URL", parameters.WebserviceUrl, value => parameters.WebserviceUrl = value);
            WebsiteUrlEdit = AddText("Website URL", parameters.WebsiteUrl, value => parameters.WebsiteUrl = value);
            SaveButton = new Button { Text = "Save" };
            // With no subscriber, pressing Save does nothing.
            SaveButton.Click += (sender, e) => SaveRequested?.Invoke();
            var cancel = new Button { Text = "Cancel" };
            cancel.Click += (sender, e) => Close();
            CancelButton = cancel;
            // Save and Cancel share the last row, in the first and second columns.
            int row = table.RowCount++;
            table.Controls.Add(SaveButton, 0, row);
            table.Controls.Add(cancel, 1, row);
            Controls.Add(table);
        }

        public event Action SaveRequested;

        public TextBox LoginEdit { get; }

        public TextBox PasswordEdit { get; }

        public TextBox WebserviceUrlEdit { get; }

        public TextBox WebsiteUrlEdit { get; }

        public Button SaveButton { get; }

        private TextBox AddText(string caption, string value, Action<string> set)
        {
            // The handler is attached after the box is filled, so showing the loaded value does
            // not write it back.
            var edit = new TextBox { Text = value, Width = 250 };
            edit.TextChanged += (sender, e) => set(edit.Text);
            AddRow(caption, edit);
            return edit;
        }

        private void AddRow(string caption, Control control)
        {
            // Each call takes the next row index and then grows the count, so rows keep the order
            // of the calls.
            int row = table.RowCount++;
            table.Controls.Add(new Label { Text = caption, AutoSize = true }, 0, row);
            table.Controls.Add(control, 1, row);
        }
    }
}
