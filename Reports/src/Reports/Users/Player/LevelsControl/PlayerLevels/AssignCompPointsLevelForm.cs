/*
 * The form and AssignCompPointsLevelBean work through callbacks: the bean loads the levels and
 * reports back through UpdateGUIAfterLoading, the form writes the user's choices into the bean and
 * calls Save, and the bean answers through UpdateGUIAfterSaving. Both callbacks do their work
 * through OnUiThread, and OK is enabled only while no load or save is pending.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels
{
    /// <summary>
    /// Assigns one level to the selected players: it shows them and their levels, the user picks
    /// the new level, gives a reason and may notify them by email; OK closes once the server has
    /// taken it.
    /// </summary>
    internal class AssignCompPointsLevelForm : Form
    {
        private readonly AssignCompPointsLevelBean bean;
        private readonly ComboBox level = new ComboBox { Name = "Level", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key", Width = 300 };
        private readonly TextBox reason = new TextBox { Name = "Reason", Multiline = true, Height = 60, Width = 300 };
        private readonly CheckBox sendNotification = new CheckBox { Name = "SendNotification", Text = "Send notification", Width = 300 };
        /// <summary>
        /// Starts disabled; it is enabled once the levels have loaded.
        /// </summary>
        private readonly Button ok = new Button { Name = "OK", Text = "OK", Enabled = false };

        public AssignCompPointsLevelForm(AssignCompPointsLevelBean bean)
        {
            this.bean = bean;
            Text = "Assign level";
            Width = 360;
            Height = 420;
            sendNotification.Enabled = bean.EnableSendNotification;
            var template = new Button { Name = "ViewTemplate", Text = "View template", Width = 150, Enabled = bean.EnableSendNotification };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            layout.Controls.AddRange(new Control[]
            {
                new Label { Name = "Players", Text = string.Join(", ", bean.Players), Width = 300 },
                new Label { Name = "Levels", Text = bean.LevelsInfo.Info, AutoSize = true },
                new Label { Text = "New level" }, level, new Label { Text = "Reason" }, reason, sendNotification, template, ok, cancel
            });
            Controls.Add(layout);
            CancelButton = cancel;
            // View may be null, and then the template button does nothing.
            template.Click += (sender, args) => bean.View?.Invoke();
            ok.Click += (sender, args) => Save();
            bean.UpdateGUIAfterLoading = loaded => this.OnUiThread(() =>
            {
                // On a failed load the list stays empty and OK stays disabled, so only Cancel is
                // left.
                if (!loaded)
                    return;
                level.DataSource = bean.CompPointsLevels.ToList();
                ok.Enabled = true;
            });
            bean.UpdateGUIAfterSaving = saved => this.OnUiThread(() =>
            {
                // OK comes back either way, so after a failed save the user can try again.
                ok.Enabled = true;
                if (saved)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            });
        }

        private void Save()
        {
            // Nothing is saved until a level is chosen; a null or non-GUID selection just returns.
            if (!(level.SelectedValue is BLBaseGUID selected))
                return;
            bean.CompPointsLevels.SelectedKey = selected;
            bean.Reason = reason.Text;
            bean.SendNotification = sendNotification.Checked;
            // Disabled until UpdateGUIAfterSaving, so a second click cannot send the save twice.
            ok.Enabled = false;
            bean.Save();
        }
    }
}
