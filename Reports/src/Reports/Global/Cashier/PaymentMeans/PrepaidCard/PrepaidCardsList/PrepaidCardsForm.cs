/*
 * Collects the settings for a new series of prepaid cards and hands them to the bean, which talks
 * to the server and reports back through two callbacks. The constructor builds the editors, fills
 * them from the bean and assigns OnLoaded and OnCreated as those callbacks. UpdateState is the one
 * place that decides which editors are enabled and whether Create can be pressed. OnCreate copies
 * the editors into the bean before calling CreateCards. OnCreated then writes the returned file
 * content and closes the dialog.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    /// <summary>
    /// Dialog creating a series of prepaid cards: series, quantity, nominal and currency, the
    /// expiration month and year (or none), and the file to export the new cards to. Create waits
    /// for the currencies; the dialog closes once the server created the cards.
    /// </summary>
    internal class PrepaidCardsForm : Form
    {
        /// <summary>
        /// Shared with the server logic: the form reads limits and defaults from it and writes the
        /// user's choices back before each create.
        /// </summary>
        private readonly CreatePrepaidCardsBean bean;
        private readonly TextBox series = new TextBox();
        private readonly NumericUpDown quantity = new NumericUpDown();
        private readonly NumericUpDown price = new NumericUpDown { Maximum = decimal.MaxValue, DecimalPlaces = 2 };
        private readonly ComboBox currencies = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly CheckBox emptyExpirationDate = new CheckBox { Text = "No expiration date", AutoSize = true };
        private readonly ComboBox months = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly NumericUpDown year = new NumericUpDown();
        private readonly CheckBox exportToFile = new CheckBox { Text = "Export to file", AutoSize = true };
        private readonly TextBox filePath = new TextBox { Width = 200 };
        private readonly Button create = new Button { Text = "Create", Enabled = false };
        private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
        private bool loaded;

        public PrepaidCardsForm(CreatePrepaidCardsBean bean)
        {
            this.bean = bean;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            CancelButton = cancel;

            var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
            AddRow(layout, "Series", series);
            AddRow(layout, "Quantity", quantity);
            AddRow(layout, "Nominal price", price);
            AddRow(layout, "Currency", currencies);
            layout.Controls.Add(emptyExpirationDate);
            layout.SetColumnSpan(emptyExpirationDate, 2);
            AddRow(layout, "Expiration month", months);
            AddRow(layout, "Expiration year", year);
            layout.Controls.Add(exportToFile);
            layout.Controls.Add(filePath);
            layout.Controls.Add(create);
            layout.Controls.Add(cancel);
            Controls.Add(layout);

            // The series box can take no more characters than the mask has.
            series.MaxLength = bean.SeriesMask.Length;
            quantity.Minimum = bean.MinCardsInTransaction;
            quantity.Maximum = bean.MaxCardsInTransaction;
            // Clamps the bean's quantity into the allowed range, because NumericUpDown rejects a
            // Value outside Minimum..Maximum; with min 1, max 100 and a quantity of 500, the box
            // shows 100.
            quantity.Value = Math.Max(bean.MinCardsInTransaction, Math.Min(bean.MaxCardsInTransaction, bean.Quantity));
            year.Minimum = bean.MinYear;
            year.Maximum = bean.MaxYear;
            year.Value = bean.Year;
            months.Items.AddRange(bean.Months.ToArray());
            months.SelectedItem = bean.Months.SelectedItem;
            emptyExpirationDate.Checked = bean.EmptyExpirationDate;
            filePath.Enabled = false;

            emptyExpirationDate.CheckedChanged += (sender, e) => UpdateState();
            exportToFile.CheckedChanged += (sender, e) => UpdateState();
            series.TextChanged += (sender, e) => UpdateState();
            filePath.TextChanged += (sender, e) => UpdateState();
            create.Click += OnCreate;
            // The bean calls these two back when its load and its card creation finish.
            bean.UpdateGUIAfterLoading = OnLoaded;
            bean.UpdateGUIAfterPrepaidCardsCreation = OnCreated;
            // Create starts disabled here because loaded is still false; only OnLoaded can enable
            // it.
            UpdateState();
        }

        private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(editor);
        }

        /// <summary>
        /// The series is empty (a new one is made) or matches the server's series mask.
        /// </summary>
        private bool SeriesValid()
        {
            // The mask is wrapped in a group before the anchors so an alternation in it must match
            // the whole text: a mask "A|B" becomes "^(A|B)$", which rejects "AX". With RegEx off,
            // any text is accepted, up to the MaxLength set from the mask.
            return series.Text.Length == 0 || !bean.SeriesMask.RegEx || Regex.IsMatch(series.Text, "^(" + bean.SeriesMask.RegExpMask + ")$");
        }

        private void UpdateState()
        {
            months.Enabled = year.Enabled = !emptyExpirationDate.Checked;
            filePath.Enabled = exportToFile.Checked;
            // Create needs three things: currencies loaded, a valid series, and a non-empty path
            // when export is checked.
            create.Enabled = loaded && SeriesValid() && (!exportToFile.Checked || filePath.Text.Length > 0);
        }

        private void OnLoaded(bool isLoaded)
        {
            // A load that reports success but brings no currency list still counts as not loaded,
            // so Create stays disabled.
            loaded = isLoaded && bean.Currencies != null;
            if (loaded)
            {
                currencies.Items.AddRange(bean.Currencies.ToArray());
                currencies.SelectedItem = bean.Currencies.SelectedItem;
            }
            UpdateState();
        }

        private void OnCreate(object sender, EventArgs e)
        {
            // An empty series box is passed on as null, not as an empty string.
            bean.Series = series.Text.Length == 0 ? null : series.Text;
            bean.Quantity = (int)quantity.Value;
            bean.Price = price.Value;
            bean.Currencies.SelectedKey = ((ComboDictionaryItem<BLBaseGUID>)currencies.SelectedItem).Key;
            bean.EmptyExpirationDate = emptyExpirationDate.Checked;
            // With no month selected, the bean keeps whatever month key it already had.
            if (months.SelectedItem != null)
                bean.Months.SelectedKey = ((ComboDictionaryItem<BLBaseGUID>)months.SelectedItem).Key;
            bean.Year = (int)year.Value;
            bean.FilePath = exportToFile.Checked ? filePath.Text : null;
            // Create is disabled during the call; the finally block re-applies the normal rules
            // even if CreateCards throws.
            create.Enabled = false;
            try
            {
                bean.CreateCards();
            }
            finally
            {
                UpdateState();
            }
        }

        /// <summary>
        /// Writes the exported cards to the chosen file and closes once the cards are created;
        /// otherwise the dialog stays for another try.
        /// </summary>
        private void OnCreated(bool created)
        {
            if (!created)
                return;
            // The file is written only when export was chosen and the server returned content.
            if (bean.FilePath != null && bean.FileContent != null)
                File.WriteAllBytes(bean.FilePath, bean.FileContent);
            Close();
        }
    }
}
