using System;
using System.Drawing;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.CMClient
{
    /// <summary>
    /// The login dialog shown before the main window: server address, admin name and password.
    /// It stays open after a failed attempt, showing the server's answer, until a login succeeds
    /// or the admin cancels.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly Action<string, string, string> login;
        private readonly TextBox serverBox = new TextBox { Left = 100, Top = 12, Width = 240 };
        private readonly TextBox loginBox = new TextBox { Left = 100, Top = 42, Width = 240 };
        private readonly TextBox passwordBox = new TextBox { Left = 100, Top = 72, Width = 240, UseSystemPasswordChar = true };
        private readonly Label errorLabel = new Label { Left = 12, Top = 102, Width = 328, Height = 32, ForeColor = Color.Red };

        /// <param name="login">Logs in with the server address, name and password; throws on failure.</param>
        public LoginForm(Action<string, string, string> login, string serverUrl, string loginName)
        {
            this.login = login;
            Text = "Service Manager login";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(352, 176);
            serverBox.Text = serverUrl;
            loginBox.Text = loginName;

            var okButton = new Button { Text = "Log in", Left = 184, Top = 140, Width = 75 };
            var cancelButton = new Button { Text = "Cancel", Left = 265, Top = 140, Width = 75, DialogResult = DialogResult.Cancel };
            okButton.Click += OnLoginClick;
            AcceptButton = okButton;
            CancelButton = cancelButton;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Server:", Left = 12, Top = 15, Width = 85 }, serverBox,
                new Label { Text = "Login:", Left = 12, Top = 45, Width = 85 }, loginBox,
                new Label { Text = "Password:", Left = 12, Top = 75, Width = 85 }, passwordBox,
                errorLabel, okButton, cancelButton
            });
            // The password is asked first when the name is already known.
            ActiveControl = string.IsNullOrEmpty(loginName) ? loginBox : passwordBox;
        }

        public string ServerUrl => serverBox.Text.Trim();

        public string LoginName => loginBox.Text.Trim();

        private void OnLoginClick(object sender, EventArgs e)
        {
            errorLabel.Text = string.Empty;
            UseWaitCursor = true;
            try
            {
                login(ServerUrl, LoginName, passwordBox.Text);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // A wrong password or an unreachable server keeps the dialog open for another try.
                errorLabel.Text = (ex.InnerException ?? ex).Message;
                passwordBox.SelectAll();
                passwordBox.Focus();
            }
            finally
            {
                UseWaitCursor = false;
            }
        }
    }
}
