/*
 * Shows a player's limits in a grid and hands back the edited period limits. Each row keeps its
 * limit object in Tag; GetChangedRestrictions reads the chips and time cells of the period rows
 * back into those same objects, so the caller's list is changed in place before
 * GameRestrictionsActionLogic turns it into changes. Session rows reuse the chips and time columns
 * for loss amount and cooldown period and are never read back.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    /// <summary>
    /// The limits of one player, one a line, named as SYNTH_RESTRICTION_TYPE names their types. The
    /// chips and time limits of a period limit can be changed unless the form is read-only; the loss
    /// and cooldown limits on poker sessions are shown only.
    /// </summary>
    internal class GameRestrictionsForm : Form
    {
        /// <summary>
        /// Rows cannot be added or deleted, so the grid always holds exactly the limits passed in.
        /// </summary>
        private readonly DataGridView restrictions = new DataGridView
        {
            Name = "restrictions", Left = 10, Top = 10, Width = 560, Height = 200,
            AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false
        };

        public GameRestrictionsForm(string player, IEnumerable<BaseGameRestriction> limits, GUIDDictionary limitTypes, bool isReadonly)
        {
            Text = "Limits of " + player + (isReadonly ? " (read-only)" : "");
            Width = 600;
            Height = 290;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            restrictions.Columns.Add("type", "Limit");
            restrictions.Columns.Add("period", "Period");
            restrictions.Columns.Add("chipsLimit", "Chips limit");
            restrictions.Columns.Add("timeLimit", "Time limit");
            restrictions.Columns.Add("setOnDate", "Set on");
            foreach (BaseGameRestriction limit in limits)
            {
                int index = restrictions.Rows.Add();
                DataGridViewRow row = restrictions.Rows[index];
                row.Tag = limit;
                // Type names come from the dictionary by the id that TypeId rebuilds from the
                // enum.
                row.Cells["type"].Value = limitTypes[GameRestrictionsActionLogic.TypeId(limit.Type)];
                row.Cells["setOnDate"].Value = limit.SetOnDate;
                if (limit is GameRestriction periodLimit)
                {
                    row.Cells["period"].Value = periodLimit.PeriodName;
                    // Only the amount is shown; the wallet stays on the model and
                    // GetChangedRestrictions reuses it.
                    row.Cells["chipsLimit"].Value = periodLimit.ChipsLimit?.Value;
                    row.Cells["timeLimit"].Value = periodLimit.TimeLimit;
                }
                else if (limit is LimitsOnPokerSessionsGameRestriction sessionsLimit)
                {
                    row.Cells["chipsLimit"].Value = sessionsLimit.LossAmount?.Value;
                    row.Cells["timeLimit"].Value = sessionsLimit.CooldownPeriod;
                }
                // Session rows are always read-only; period rows only when the whole form is.
                row.ReadOnly = isReadonly || !(limit is GameRestriction);
            }
            // Even on editable rows only the chips and time cells can be typed in.
            restrictions.Columns["type"].ReadOnly = true;
            restrictions.Columns["period"].ReadOnly = true;
            restrictions.Columns["setOnDate"].ReadOnly = true;
            // Save stays disabled on a read-only form, so only Close can end it.
            var save = new Button { Name = "save", Text = "Save", DialogResult = DialogResult.OK, Left = 410, Top = 220, Enabled = !isReadonly };
            var cancel = new Button { Text = isReadonly ? "Close" : "Cancel", DialogResult = DialogResult.Cancel, Left = 495, Top = 220 };
            Controls.Add(restrictions);
            Controls.Add(save);
            Controls.Add(cancel);
            AcceptButton = save;
            CancelButton = cancel;
        }

        /// <summary>
        /// The period limits with the values of their lines; an empty cell clears the value.
        /// </summary>
        public List<GameRestriction> GetChangedRestrictions()
        {
            var changed = new List<GameRestriction>();
            foreach (DataGridViewRow row in restrictions.Rows)
            {
                // Session rows are skipped.
                if (!(row.Tag is GameRestriction limit))
                    continue;
                object chips = row.Cells["chipsLimit"].Value;
                object time = row.Cells["timeLimit"].Value;
                // Example: "150" becomes Money(150) in the limit's old wallet, or with no wallet
                // if it had no chips limit; text that is not a number makes decimal.Parse throw.
                limit.ChipsLimit = chips == null || chips.ToString() == "" ? (Money?)null
                    : new Money(decimal.Parse(chips.ToString()), limit.ChipsLimit?.Wallet);
                // Same rule for the time limit: an empty cell means none, otherwise the text must
                // parse as a long.
                limit.TimeLimit = time == null || time.ToString() == "" ? (long?)null : long.Parse(time.ToString());
                changed.Add(limit);
            }
            return changed;
        }
    }
}
