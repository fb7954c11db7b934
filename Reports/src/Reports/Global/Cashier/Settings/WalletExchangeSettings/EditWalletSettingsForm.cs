/*
 * Builds a two-column dialog with one editor per wallet setting and fills each editor from the
 * given settings object. On OK it copies the edited values back into that same object and closes
 * with DialogResult.OK. Values are written only in OnOk, so Cancel leaves the object untouched.
 * Each reset-period combo lists the items of its TypesSelector; on OK a new selector is built over
 * the same items with the chosen key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    /// <summary>
    /// Dialog of the wallet settings; OK writes the edited values into the settings it was given.
    /// </summary>
    internal class EditWalletSettingsForm : Form
    {
        private readonly BLWalletSettings settings;

        /// <summary>
        /// Internal rather than private, so code in the same assembly can reach the editors.
        /// </summary>
        internal readonly CheckBox AllowWalletExchanges = new CheckBox { Text = "Allow wallet exchanges", AutoSize = true };
        /// <summary>
        /// Count editors accept 0 to 1000, since Minimum keeps its default of 0. Assigning a stored
        /// count outside that range makes the Value setter throw when the form opens.
        /// </summary>
        internal readonly NumericUpDown PlayMoneyResetPeriodCount = new NumericUpDown { Maximum = 1000 };
        internal readonly ComboBox PlayMoneyResetPeriodType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Reset values run from 0 upward, with two decimal places shown.
        /// </summary>
        internal readonly NumericUpDown PlayMoneyResetValue = new NumericUpDown { Maximum = decimal.MaxValue, DecimalPlaces = 2 };
        internal readonly NumericUpDown TokensResetPeriodCount = new NumericUpDown { Maximum = 1000 };
        internal readonly ComboBox TokensResetPeriodType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal readonly NumericUpDown TokensResetValue = new NumericUpDown { Maximum = decimal.MaxValue, DecimalPlaces = 2 };
        internal readonly Button Ok = new Button { Text = "OK" };
        /// <summary>
        /// Because DialogResult is set on this button, clicking Cancel closes the dialog with that
        /// result; CancelButton also maps Escape to it.
        /// </summary>
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public EditWalletSettingsForm(BLWalletSettings settings)
        {
            this.settings = settings;
            Text = "Wallet settings";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            // AcceptButton makes Enter click OK, so Enter also goes through OnOk.
            AcceptButton = Ok;
            CancelButton = cancel;

            // With two columns, controls fill the grid row by row. The checkbox spans the first
            // row, each AddRow puts a label on the left and its editor on the right, and OK and
            // Cancel share the last row.
            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            layout.Controls.Add(AllowWalletExchanges);
            layout.SetColumnSpan(AllowWalletExchanges, 2);
            AddRow(layout, "Play money reset every", PlayMoneyResetPeriodCount);
            AddRow(layout, "Play money reset period", PlayMoneyResetPeriodType);
            AddRow(layout, "Play money reset value", PlayMoneyResetValue);
            AddRow(layout, "Tokens reset every", TokensResetPeriodCount);
            AddRow(layout, "Tokens reset period", TokensResetPeriodType);
            AddRow(layout, "Tokens reset value", TokensResetValue);
            layout.Controls.Add(Ok);
            layout.Controls.Add(cancel);
            Controls.Add(layout);

            // The editors are filled only after they have been placed in the layout.
            AllowWalletExchanges.Checked = settings.AllowWalletExchanges;
            PlayMoneyResetPeriodCount.Value = settings.PlayMoneyResetPeriodCount;
            Fill(PlayMoneyResetPeriodType, settings.PlayMoneyResetPeriodType);
            PlayMoneyResetValue.Value = settings.PlayMoneyResetValue;
            TokensResetPeriodCount.Value = settings.TokensResetPeriodCount;
            Fill(TokensResetPeriodType, settings.TokensResetPeriodType);
            TokensResetValue.Value = settings.TokensResetValue;
            Ok.Click += OnOk;
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        private static void Fill(ComboBox combo, TypesSelector selector)
        {
            // A null selector gives an empty list, so the combo stays empty.
            List<KeyValuePair<BLBaseGUID, string>> items = (selector?.Items ?? new Dictionary<BLBaseGUID, string>()).ToList();
            combo.DisplayMember = "Value";
            combo.Items.AddRange(items.Cast<object>().ToArray());
            // FindIndex returns -1 when no key equals the selected one, and index -1 leaves
            // nothing selected. A null selector gives an empty list, so the result is -1 then too.
            combo.SelectedIndex = items.FindIndex(item => item.Key.Equals(selector?.Selected));
        }

        private static TypesSelector Selected(ComboBox combo, TypesSelector selector)
        {
            // With nothing selected, SelectedItem is null, the pattern match fails and the key is
            // null.
            BLBaseGUID selected = combo.SelectedItem is KeyValuePair<BLBaseGUID, string> pair ? pair.Key : null;
            // Keeps the original items and EmptyAllowed and changes only the selection; a null
            // selector stays null.
            return selector == null ? null : new TypesSelector(selector.Items, selected, selector.EmptyAllowed);
        }

        /// <summary>
        /// Writes every edited value into the settings object. Setting DialogResult then closes the
        /// modal dialog, so the caller's ShowDialog returns OK.
        /// </summary>
        private void OnOk(object sender, EventArgs e)
        {
            settings.AllowWalletExchanges = AllowWalletExchanges.Checked;
            settings.PlayMoneyResetPeriodCount = (int)PlayMoneyResetPeriodCount.Value;
            settings.PlayMoneyResetPeriodType = Selected(PlayMoneyResetPeriodType, settings.PlayMoneyResetPeriodType);
            settings.PlayMoneyResetValue = PlayMoneyResetValue.Value;
            settings.TokensResetPeriodCount = (int)TokensResetPeriodCount.Value;
            settings.TokensResetPeriodType = Selected(TokensResetPeriodType, settings.TokensResetPeriodType);
            settings.TokensResetValue = TokensResetValue.Value;
            DialogResult = DialogResult.OK;
        }
    }
}
