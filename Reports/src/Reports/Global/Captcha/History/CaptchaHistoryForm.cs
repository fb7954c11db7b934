/*
 * WinForms view of a captcha history, driven by a presenter. SetPresenter must be called before
 * the form loads or the button is clicked, because OnLoad and the click handler call the presenter
 * directly. The presenter pushes rows, the title, the selection and the button state back through
 * the public setters. Lines, SelectedLine and CanAskCaptcha read that state back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Captcha.History
{
    /// <summary>
    /// The captchas asked of a player at a table or in a tournament, one a line, with a button
    /// that asks a new one.
    /// </summary>
    internal class CaptchaHistoryForm : Form
    {
        private readonly ListView rows = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true, MultiSelect = false, HideSelection = false };
        private readonly Button askCaptcha = new Button { Text = "Ask captcha", Dock = DockStyle.Bottom };
        private CaptchaHistoryPresenter presenter;

        public CaptchaHistoryForm()
        {
            Text = "Captcha history";
            Width = 700;
            Height = 400;
            // Six columns, each 110 wide; SetRows fills the cells in this same order.
            foreach (string column in new[] { "Start date", "Question", "Answer", "Answer time", "Result", "Initiator" })
                rows.Columns.Add(column, 110);
            askCaptcha.Click += async (sender, args) => await presenter.AskCaptcha();
            Controls.Add(rows);
            Controls.Add(askCaptcha);
        }

        public void SetPresenter(CaptchaHistoryPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// The presenter's load is awaited after base.OnLoad has run, so the form can show before
        /// the data arrive.
        /// </summary>
        protected override async void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            await presenter.Load();
        }

        public void SetPlayer(string player, string place)
        {
            // Empty parts are dropped; for example, player "p1" with no place gives "Captcha
            // history: p1" with no trailing comma.
            Text = "Captcha history: " + string.Join(", ", new[] { player, place }.Where(text => !string.IsNullOrEmpty(text)));
        }

        public void SetRows(IReadOnlyList<BLCaptchaHistoryRow> captchas)
        {
            // Each call replaces the whole list, and a null value becomes an empty cell.
            rows.Items.Clear();
            foreach (BLCaptchaHistoryRow captcha in captchas)
                rows.Items.Add(new ListViewItem(new[]
                {
                    captcha.StartDate?.ToString() ?? string.Empty, captcha.Question ?? string.Empty, captcha.Answer ?? string.Empty,
                    captcha.AnswerTime?.ToString() ?? string.Empty, captcha.Result ?? string.Empty, captcha.Initiator ?? string.Empty
                }));
        }

        public void SelectRow(int index)
        {
            // Selects the line at that index and deselects the rest; an index outside the list,
            // such as -1, clears the selection.
            foreach (ListViewItem item in rows.Items)
                item.Selected = item.Index == index;
        }

        public void SetAskCaptchaEnabled(bool enabled)
        {
            askCaptcha.Enabled = enabled;
        }

        /// <summary>
        /// The lines shown, each its cells' texts, and the line selected (-1 for none).
        /// </summary>
        public IReadOnlyList<string[]> Lines =>
            rows.Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text).ToArray()).ToList();

        public int SelectedLine => rows.SelectedIndices.Count == 0 ? -1 : rows.SelectedIndices[0];

        public bool CanAskCaptcha => askCaptcha.Enabled;
    }
}
