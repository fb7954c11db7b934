/*
 * Builds in code a fixed-size confirmation dialog whose title and question come from the bean's
 * action type and player count. The Until controls are added for every action type except Unlock.
 * The OK handler writes the chosen end date, or null, into the bean, and the dialog then closes
 * with OK.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.Status
{
    /// <summary>
    /// Confirms a status change; a lock or restriction may be given an end ("Until"), which the
    /// bean takes on OK.
    /// </summary>
    internal class ChangePlayerStatusForm : BaseForm
    {
        private readonly ChangePlayerStatusBean bean;
        private readonly CheckBox untilCheck = new CheckBox { Text = "Until", AutoSize = true, Left = 12, Top = 44 };
        private readonly DateTimePicker untilPicker = new DateTimePicker
        {
            Format = DateTimePickerFormat.Custom, CustomFormat = "dd.MM.yyyy HH:mm", Left = 80, Top = 42, Width = 160, Enabled = false
        };

        public ChangePlayerStatusForm(ChangePlayerStatusBean bean)
        {
            this.bean = bean;
            // The enum name is used as the verb. For example, Unlock gives the title "Unlock
            // player" and, for three players, the question "Unlock 3 player(s)?".
            string action = bean.ActionType.ToString();
            Text = action + " player";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(300, 120);

            Controls.Add(new Label
            {
                Text = string.Format("{0} {1} player(s)?", action, bean.PlayerIds.Count), AutoSize = true, Left = 12, Top = 14
            });
            if (bean.ActionType != ChangePlayerStatusBean.ActionTypes.Unlock)
            {
                // The picker starts at midnight tomorrow and stays disabled until Until is
                // checked.
                untilPicker.Value = DateTime.Now.Date.AddDays(1);
                untilCheck.CheckedChanged += (sender, e) => untilPicker.Enabled = untilCheck.Checked;
                Controls.Add(untilCheck);
                Controls.Add(untilPicker);
            }

            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 132, Top = 84 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 212, Top = 84 };
            // When Until is unchecked, or never shown as for Unlock, ReactivationDate becomes
            // null. The picker's value counts only while the box is checked.
            ok.Click += (sender, e) => bean.ReactivationDate = untilCheck.Checked ? untilPicker.Value : (DateTime?)null;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
