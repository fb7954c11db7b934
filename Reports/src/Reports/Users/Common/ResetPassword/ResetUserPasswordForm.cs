/*
 * Builds a small dialog in code that sets a user's password and leaves the server work to the
 * bean. Save checks the text locally, disables Reset and calls bean.Save. The bean reports back
 * through UpdateGUIAfterSaving, which the constructor points at OnSaved, so the form closes on
 * success or enables Reset again on failure.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    /// <summary>
    /// Sets a new password for the user of the bean: typed or generated, checked against the
    /// server's password rule, optionally with a notice by email; closes once the server took it.
    /// </summary>
    internal class ResetUserPasswordForm : BaseForm
    {
        private readonly ResetUserPasswordBean bean;
        /// <summary>
        /// Kept as fields because Save reads the text box and the check box, and OnSaved toggles
        /// the Reset button.
        /// </summary>
        private readonly TextBox passwordEdit = new TextBox { Dock = DockStyle.Top, Name = "passwordEdit" };
        private readonly CheckBox sendEmailCheck = new CheckBox { Dock = DockStyle.Top, Text = "Send the new password by email", Name = "sendEmailCheck" };
        private readonly Button saveButton = new Button { Text = "Reset", Name = "saveButton" };

        public ResetUserPasswordForm(ResetUserPasswordBean bean)
        {
            this.bean = bean;
            Text = "Reset password";
            Width = 380;
            Height = 200;
            var info = new Label { Dock = DockStyle.Top, AutoSize = true, Text = $"{bean.Login} ({bean.FullName}), {bean.UserTypeText}" };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var closeButton = new Button { Text = "Close" };
            var generateButton = new Button { Text = "Generate", Name = "generateButton" };
            var templateLink = new LinkLabel { Text = "Email template", AutoSize = true, Name = "templateLink" };
            closeButton.Click += (sender, args) => Close();
            // Generate only fills the text box, and nothing is sent until Reset is pressed.
            generateButton.Click += (sender, args) => passwordEdit.Text = PasswordUtils.GeneratePassword(new Random());
            saveButton.Click += (sender, args) => Save();
            templateLink.Click += (sender, args) => bean.EditTemplate?.Invoke();
            // In a right-to-left flow the first control added, Close, ends up at the right edge,
            // followed by Reset and then Generate.
            buttons.Controls.AddRange(new Control[] { closeButton, saveButton, generateButton });
            // The notice by email exists only for players, agents and webmasters, and only when
            // the feature is on.
            bool email = bean.EmailNotificationEnabled && !bean.IsAdmin;
            sendEmailCheck.Visible = email;
            templateLink.Visible = email;
            if (email)
                buttons.Controls.Add(templateLink);
            // Of the controls docked at the top, the one added last is placed topmost, so from top
            // to bottom the order is info, password box, email check, with the buttons docked at
            // the bottom.
            Controls.Add(sendEmailCheck);
            Controls.Add(passwordEdit);
            Controls.Add(info);
            Controls.Add(buttons);
            // Has to be set before any save, because the bean calls it with whether the server
            // accepted the password.
            bean.UpdateGUIAfterSaving = OnSaved;
        }

        private void Save()
        {
            string password = passwordEdit.Text;
            // The mask is wrapped in an anchored non-capturing group, so the whole password has to
            // match and not just a part of it; for example, a mask of [a-z]+ rejects "abc1". An
            // empty password is always rejected, and a null mask accepts any non-empty text.
            if (string.IsNullOrEmpty(password) || (bean.PasswordMask != null && !Regex.IsMatch(password, "^(?:" + bean.PasswordMask + ")$")))
            {
                MessageHelper.ShowErrorMessage("The password does not meet the password rules");
                return;
            }
            bean.Password = password;
            bean.SendEmail = sendEmailCheck.Checked;
            // Disabled so that the button can't be pressed again while the call runs; OnSaved
            // enables it again if saving fails.
            saveButton.Enabled = false;
            bean.Save();
        }

        private void OnSaved(bool saved)
        {
            // BeginInvoke runs the update on the form's UI thread, whatever thread the bean calls
            // back from.
            BeginInvoke((MethodInvoker)(() =>
            {
                if (saved)
                    Close();
                else
                    saveButton.Enabled = true;
            }));
        }
    }
}
