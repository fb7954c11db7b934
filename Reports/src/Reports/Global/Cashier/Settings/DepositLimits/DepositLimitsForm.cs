/*
 * Shows one grid row per deposit limit, sorted by payment system and currency, and keeps a
 * parallel list whose index matches the grid row index. Edits are checked and stored in the limit
 * by OnCellValidating through TrySet, and CellEndEdit then redraws the row from the limit. The
 * form stays disabled until OnLoadCompleted and again during a save until OnSaveCompleted. Both
 * callbacks return early once the form is disposed. Reset to default works on the current row
 * only, and the delete-all checkbox is passed to the bean just before saving.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    /// <summary>
    /// Edits the deposit limits of each payment system and currency, the shared defaults or, with a
    /// user in the bean, that player's own; a value that differs from the default is shown in bold.
    /// DepositLimitsActionLogic loads and saves through the bean.
    /// </summary>
    internal class DepositLimitsForm : Form
    {
        private readonly DepositLimitsBean bean;
        private readonly DataGridView limits = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false };
        private readonly CheckBox deletePersonalSettings = new CheckBox { Text = "Delete the personal limits of all players", AutoSize = true };
        private readonly Button resetToDefault = new Button { Text = "Reset to default", AutoSize = true };
        private readonly Button save = new Button { Text = "Save", AutoSize = true };
        private readonly Button close = new Button { Text = "Close", AutoSize = true, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// rows[i] is the limit shown in grid row i; the cell handlers and reset depend on this
        /// order.
        /// </summary>
        private List<DepositLimitsBean.Limit> rows = new List<DepositLimitsBean.Limit>();

        public DepositLimitsForm(DepositLimitsBean bean)
        {
            this.bean = bean;
            Text = bean.IsPersonal ? "Deposit limits of " + bean.User.Name : "Deposit limits";
            Width = 900;
            Height = 450;
            CancelButton = close;

            AddColumn("Payment system", true);
            AddColumn("Currency", true);
            AddColumn("Min single deposit", false);
            AddColumn("Max single deposit", false);
            AddColumn("Deposits number limit", false);
            AddColumn("Deposits amount limit", false);
            AddColumn("Limit period, h", false);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.AddRange(new Control[] { resetToDefault, deletePersonalSettings, save, close });
            resetToDefault.Visible = bean.IsPersonal;
            deletePersonalSettings.Visible = !bean.IsPersonal;
            Controls.Add(limits);
            Controls.Add(buttons);

            limits.CellValidating += OnCellValidating;
            // Redrawing from the limit replaces the typed text with the formatted value and
            // updates the bold marks.
            limits.CellEndEdit += (sender, e) => ShowRow(limits.Rows[e.RowIndex], rows[e.RowIndex]);
            resetToDefault.Click += (sender, e) => OnResetToDefault();
            save.Click += (sender, e) => OnSave();
            bean.OnLoadCompleted = OnLoadCompleted;
            bean.OnSaveCompleted = OnSaveCompleted;
            // Nothing can be edited or saved before the load callback arrives.
            SetEnabled(false);
        }

        private void AddColumn(string caption, bool readOnly)
        {
            limits.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = caption, ReadOnly = readOnly, SortMode = DataGridViewColumnSortMode.NotSortable });
        }

        private void SetEnabled(bool enabled)
        {
            // Even after loading, a bean that is not Editable keeps the grid read-only and the
            // buttons disabled.
            bool editable = enabled && bean.Editable;
            limits.ReadOnly = !editable;
            save.Enabled = resetToDefault.Enabled = deletePersonalSettings.Enabled = editable;
        }

        private void OnLoadCompleted(bool loaded)
        {
            // The callback can arrive after the form was closed; touching disposed controls then
            // would fail.
            if (IsDisposed)
                return;
            rows = (bean.Limits ?? new List<DepositLimitsBean.Limit>())
                .OrderBy(limit => limit.PaymentSystemName).ThenBy(limit => limit.CurrencyName).ToList();
            limits.Rows.Clear();
            foreach (DepositLimitsBean.Limit limit in rows)
            {
                DataGridViewRow row = limits.Rows[limits.Rows.Add()];
                ShowRow(row, limit);
                // The current cell is placed on the selected limit's first editable column.
                if (limit == bean.SelectedLimit)
                    limits.CurrentCell = row.Cells[2];
            }
            SetEnabled(loaded);
        }

        private void ShowRow(DataGridViewRow row, DepositLimitsBean.Limit limit)
        {
            IFormatProvider format = bean.FormatProvider ?? CultureInfo.CurrentCulture;
            row.Cells[0].Value = limit.PaymentSystemName;
            row.Cells[1].Value = limit.CurrencyName;
            // Amounts are always shown with two decimals: 1234.5 shows as "1234.50" in an
            // invariant-like culture.
            row.Cells[2].Value = limit.MinSingleDepositAmount.Value.ToString("0.00", format);
            row.Cells[3].Value = limit.MaxSingleDepositAmount.Value.ToString("0.00", format);
            row.Cells[4].Value = limit.DepositsNumberLimit.ToString(format);
            row.Cells[5].Value = limit.DepositsAmountLimit.Value.ToString("0.00", format);
            row.Cells[6].Value = limit.LimitPeriod.ToString(format);
            bool[] isDefault =
            {
                limit.IsMinSingleDepositAmountDefault, limit.IsMaxSingleDepositAmountDefault, limit.IsDepositsNumberLimitDefault,
                limit.IsDepositsAmountLimitDefault, limit.IsLimitPeriodDefault
            };
            for (int i = 0; i < isDefault.Length; i++)
                row.Cells[i + 2].Style.Font = isDefault[i] ? null : new System.Drawing.Font(limits.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Takes an edited cell into the row's limit; amounts and counts may not be negative.
        /// </summary>
        private void OnCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Payment system and currency columns are never parsed, and a read-only grid accepts
            // no input.
            if (e.ColumnIndex < 2 || limits.ReadOnly)
                return;
            DepositLimitsBean.Limit limit = rows[e.RowIndex];
            string text = Convert.ToString(e.FormattedValue);
            if (!TrySet(limit, e.ColumnIndex, text, bean.FormatProvider ?? CultureInfo.CurrentCulture))
            {
                MessageHelper.ShowErrorMessage("Enter a number that is not negative.");
                // Cancelling keeps the cell in edit mode with the rejected text, so the limit
                // stays unchanged.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Columns 4 and 6 take whole numbers, and columns 2, 3 and 5 take amounts that keep their
        /// existing currency; any other column index reaches the default branch and sets
        /// DepositsAmountLimit. For column 4, "12.5" and "-1" both return false and leave the limit
        /// untouched.
        /// </summary>
        internal static bool TrySet(DepositLimitsBean.Limit limit, int column, string text, IFormatProvider format)
        {
            if (column == 4 || column == 6)
            {
                if (!int.TryParse(text, NumberStyles.Integer, format, out int count) || count < 0)
                    return false;
                if (column == 4)
                    limit.DepositsNumberLimit = count;
                else
                    limit.LimitPeriod = count;
                return true;
            }
            if (!decimal.TryParse(text, NumberStyles.Number, format, out decimal amount) || amount < 0)
                return false;
            switch (column)
            {
                case 2:
                    limit.MinSingleDepositAmount = new CurrencyMoney(amount, limit.MinSingleDepositAmount.Currency);
                    break;
                case 3:
                    limit.MaxSingleDepositAmount = new CurrencyMoney(amount, limit.MaxSingleDepositAmount.Currency);
                    break;
                default:
                    limit.DepositsAmountLimit = new CurrencyMoney(amount, limit.DepositsAmountLimit.Currency);
                    break;
            }
            return true;
        }

        private void OnResetToDefault()
        {
            // Without a current row, reset does nothing.
            if (limits.CurrentRow == null)
                return;
            DepositLimitsBean.Limit limit = rows[limits.CurrentRow.Index];
            limit.ResetToDefault();
            ShowRow(limits.CurrentRow, limit);
        }

        private void OnSave()
        {
            // EndEdit commits the cell being edited, which runs validation; if that value is
            // rejected, nothing is saved.
            if (!limits.EndEdit())
                return;
            bean.DeletePersonalSettings = deletePersonalSettings.Checked;
            // The form stays disabled until OnSaveCompleted.
            SetEnabled(false);
            bean.Save();
        }

        private void OnSaveCompleted(bool saved)
        {
            if (IsDisposed)
                return;
            SetEnabled(true);
            if (saved)
            {
                // After a successful save every row is redrawn from its limit, so the text and
                // bold marks show the limits as they stand after the save.
                for (int i = 0; i < rows.Count; i++)
                    ShowRow(limits.Rows[i], rows[i]);
                MessageHelper.ShowInformationMessage("The deposit limits are saved.");
            }
        }
    }
}
