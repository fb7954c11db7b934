/*
 * Builds a rummy table group editor window in code, one caption and control per row, filled from a
 * BLNewRummyTableGroup. Save copies the controls back into that same group and raises
 * SaveRequested; the window stays open, and its owner decides what follows. Read-only mode hides
 * Save and disables every input, leaving the captions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups
{
    /// <summary>
    /// Window of a rummy table group: its game, name, seats, score limit, stake and fee, buy-in
    /// bounds, timeouts in seconds and password. Save writes the values into the group and asks
    /// the action logic to send it; in view mode nothing can be changed.
    /// </summary>
    internal class RummyTableGroupForm : Form
    {
        private readonly BLNewRummyTableGroup tableGroup;
        private readonly BLBaseGUID languageId;
        /// <summary>
        /// Two columns: a caption on the left and its control on the right, so each Add call fills
        /// one row.
        /// </summary>
        private readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public RummyTableGroupForm(BLNewRummyTableGroup tableGroup, IList<BLBaseGame> games, BLBaseGUID languageId, bool readOnly)
        {
            this.tableGroup = tableGroup;
            this.languageId = languageId;
            Width = 500;
            Height = 420;
            StartPosition = FormStartPosition.CenterScreen;

            Game = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Caption", Width = 200 };
            Game.Items.AddRange(games.Cast<object>().ToArray());
            // A game name that is not in the list leaves nothing selected, and Save then writes a
            // null game name.
            Game.SelectedItem = games.FirstOrDefault(game => game.Name == tableGroup.GameName);
            TableGroupName = new TextBox { Width = 200, Text = GetName() };
            // NumericUpDown rejects a Value outside Minimum (0 by default) and Maximum, so these
            // counts must be between 0 and int.MaxValue when the form is built.
            Seats = NewNumber(tableGroup.Seats);
            Limit = NewNumber(tableGroup.Limit);
            // StakeFee holds the stake in From and the fee in To; MinMaxBuyIn holds the two buy-in
            // bounds.
            Stake = NewAmount(tableGroup.StakeFee.From);
            Fee = NewAmount(tableGroup.StakeFee.To);
            MinBuyIn = NewAmount(tableGroup.MinMaxBuyIn.From);
            MaxBuyIn = NewAmount(tableGroup.MinMaxBuyIn.To);
            ActionTimeout = NewNumber(tableGroup.ActionTimeout);
            InitialTimeBank = NewNumber(tableGroup.InitialTimeBank);
            AdditionalTimeBank = NewNumber(tableGroup.AdditionalTimeBank);
            Password = new TextBox { Width = 200, Text = tableGroup.Password };
            SaveButton = new Button { Text = "Save", Visible = !readOnly };
            var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel };

            Add("Game", Game);
            Add("Table group name", TableGroupName);
            Add("Seats", Seats);
            Add("Limit", Limit);
            Add("Stake", Stake);
            Add("Fee", Fee);
            Add("Min buy-in", MinBuyIn);
            Add("Max buy-in", MaxBuyIn);
            Add("Action timeout, sec", ActionTimeout);
            Add("Time bank, sec", InitialTimeBank);
            Add("Time bank autoincrement amount, sec", AdditionalTimeBank);
            Add("Password", Password);
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(close);
            buttons.Controls.Add(SaveButton);
            Controls.Add(layout);
            Controls.Add(buttons);
            // CancelButton lets Escape close the window like the Close button.
            CancelButton = close;
            close.Click += (sender, args) => Close();
            SaveButton.Click += (sender, args) => Save();
            if (readOnly)
            {
                foreach (Control control in layout.Controls)
                    control.Enabled = control is Label;
            }
        }

        /// <summary>
        /// Raised when the user saves; the group holds the values entered.
        /// </summary>
        public event Action SaveRequested;

        public ComboBox Game { get; }
        public TextBox TableGroupName { get; }
        public NumericUpDown Seats { get; }
        public NumericUpDown Limit { get; }
        public TextBox Stake { get; }
        public TextBox Fee { get; }
        public TextBox MinBuyIn { get; }
        public TextBox MaxBuyIn { get; }
        public NumericUpDown ActionTimeout { get; }
        public NumericUpDown InitialTimeBank { get; }
        public NumericUpDown AdditionalTimeBank { get; }
        public TextBox Password { get; }
        public Button SaveButton { get; }

        private void Add(string caption, Control control)
        {
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top, Margin = new Padding(3, 6, 3, 0) });
            layout.Controls.Add(control);
        }

        private static NumericUpDown NewNumber(long value)
        {
            return new NumericUpDown { Maximum = int.MaxValue, Value = value, Width = 100 };
        }

        private static TextBox NewAmount(decimal? value)
        {
            // A null amount shows as an empty box; amounts use the current culture both ways, so
            // GetAmount reads back what is shown.
            return new TextBox { Width = 100, Text = value?.ToString(CultureInfo.CurrentCulture) };
        }

        /// <summary>
        /// An amount left empty or not a number stays unset, and Verify reports it.
        /// </summary>
        private static decimal? GetAmount(TextBox box)
        {
            // NumberStyles.Number allows a sign, thousands separators and a decimal point: in an
            // en-US culture "1,250.50" gives 1250.50, while "" or "abc" gives null.
            return decimal.TryParse(box.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value) ? value : (decimal?)null;
        }

        /// <summary>
        /// The name in the server's default language, else the first one the group has.
        /// </summary>
        private string GetName()
        {
            if (languageId != null && tableGroup.Names.TryGetValue(languageId, out string name))
                return name;
            // With no names at all the group's own Name is used.
            return tableGroup.Names.Values.FirstOrDefault() ?? tableGroup.Name;
        }

        private void Save()
        {
            tableGroup.GameName = (Game.SelectedItem as BLBaseGame)?.Name;
            // The names are copied and the copy assigned back, so Names is replaced as a whole.
            var names = new Dictionary<BLBaseGUID, string>(tableGroup.Names);
            // Without a language the text goes under the first existing language; with no language
            // and no names it is kept only in Name.
            BLBaseGUID nameLanguage = languageId ?? names.Keys.FirstOrDefault();
            if (nameLanguage != null)
                names[nameLanguage] = TableGroupName.Text;
            tableGroup.Names = names;
            tableGroup.Name = TableGroupName.Text;
            // NumericUpDown's default of no decimal places keeps these values whole, so the casts
            // lose nothing.
            tableGroup.Seats = (int)Seats.Value;
            tableGroup.Limit = (int)Limit.Value;
            tableGroup.StakeFee.From = GetAmount(Stake);
            tableGroup.StakeFee.To = GetAmount(Fee);
            tableGroup.MinMaxBuyIn.From = GetAmount(MinBuyIn);
            tableGroup.MinMaxBuyIn.To = GetAmount(MaxBuyIn);
            tableGroup.ActionTimeout = (long)ActionTimeout.Value;
            tableGroup.InitialTimeBank = (long)InitialTimeBank.Value;
            tableGroup.AdditionalTimeBank = (long)AdditionalTimeBank.Value;
            tableGroup.Password = Password.Text;
            // Raised last, after every value is in the group.
            SaveRequested?.Invoke();
        }
    }
}
