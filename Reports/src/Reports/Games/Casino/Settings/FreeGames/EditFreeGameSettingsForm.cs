/*
 * Shows the three limits of a BLFreeGameSettings in number boxes and writes them back only when OK
 * is pressed. OK sets DialogResult itself after copying the values. Cancel has its DialogResult
 * preset and changes nothing. Enter and Escape act as the two buttons.
 */
using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames
{
    /// <summary>
    /// Dialog of the free money games settings; OK writes the edited values into the settings it
    /// was given.
    /// </summary>
    internal class EditFreeGameSettingsForm : Form
    {
        private readonly BLFreeGameSettings settings;
        /// <summary>
        /// A Maximum of long.MaxValue lets any positive long through. The default Minimum of 0
        /// means a negative stored value makes the Value assignment in the constructor throw.
        /// </summary>
        private readonly NumericUpDown allowTime = new NumericUpDown { Maximum = long.MaxValue };
        private readonly NumericUpDown gamesNumber = new NumericUpDown { Maximum = long.MaxValue };
        private readonly NumericUpDown timeLimits = new NumericUpDown { Maximum = long.MaxValue };
        private readonly Button ok = new Button { Text = "OK" };
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public EditFreeGameSettingsForm(BLFreeGameSettings settings)
        {
            this.settings = settings;
            Text = "Free money games";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AcceptButton = ok;
            CancelButton = cancel;

            // With two columns, controls fill row by row: each caption, then its editor. OK and
            // Cancel share the last row.
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            AddRow(layout, "Allow time", allowTime);
            AddRow(layout, "Games number", gamesNumber);
            AddRow(layout, "Time limits", timeLimits);
            layout.Controls.Add(ok);
            layout.Controls.Add(cancel);
            Controls.Add(layout);

            // Values are loaded from the same settings object that OnOk writes into.
            allowTime.Value = settings.AllowTime;
            gamesNumber.Value = settings.GamesNumber;
            timeLimits.Value = settings.TimeLimits;
            ok.Click += OnOk;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        private void OnOk(object sender, EventArgs e)
        {
            // The decimal-to-long cast drops any fraction. Within 0..long.MaxValue it cannot
            // overflow.
            settings.AllowTime = (long)allowTime.Value;
            settings.GamesNumber = (long)gamesNumber.Value;
            settings.TimeLimits = (long)timeLimits.Value;
            // Setting DialogResult closes the modal form, so the values are already written when
            // ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
