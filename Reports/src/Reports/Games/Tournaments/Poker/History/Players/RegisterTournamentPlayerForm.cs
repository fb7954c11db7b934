/*
 * A fixed-layout WinForms dialog that returns a trimmed login, the key of the chosen registration
 * method, and a starting-stack value. The stack box is enabled only while the ticket method is
 * selected. The caller reads the three properties after ShowDialog returns OK.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players
{
    /// <summary>
    /// Asks for the login of the player to register and the way the run is entered; the starting
    /// stack is asked only for a ticket.
    /// </summary>
    internal class RegisterTournamentPlayerForm : Form
    {
        private readonly TextBox login = new TextBox { Name = "login", Left = 130, Top = 12, Width = 200 };
        private readonly ComboBox ways = new ComboBox { Name = "ways", Left = 130, Top = 42, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value" };
        /// <summary>
        /// The minimum stays at the NumericUpDown default of 0. The stack therefore ranges from 0
        /// to 1,000,000,000 with two decimals.
        /// </summary>
        private readonly NumericUpDown startingStack = new NumericUpDown { Name = "startingStack", Left = 130, Top = 72, Width = 120, Maximum = 1000000000, DecimalPlaces = 2 };

        /// <summary>
        /// registrationTypes must not be empty, because selecting index 0 in an empty list throws.
        /// ticketStartingStack, when given, must lie within the stack box's range, because setting
        /// Value outside it throws ArgumentOutOfRangeException.
        /// </summary>
        public RegisterTournamentPlayerForm(string caption, IReadOnlyList<KeyValuePair<BLBaseGUID, string>> registrationTypes,
            BLBaseGUID ticket, decimal? ticketStartingStack)
        {
            Text = caption;
            Width = 360;
            Height = 170;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            // AddRange takes objects, so the pairs are boxed. With DisplayMember set to "Value",
            // each item shows its label text.
            ways.Items.AddRange(registrationTypes.Cast<object>().ToArray());
            // The handler is attached before the first selection, so selecting index 0 already
            // sets whether the stack box is enabled.
            ways.SelectedIndexChanged += (sender, args) => startingStack.Enabled = RegistrationType.Equals(ticket);
            ways.SelectedIndex = 0;
            // A null stack shows as 0.
            startingStack.Value = ticketStartingStack ?? 0;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 150, Top = 102 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 235, Top = 102 };
            Controls.Add(new Label { Text = "Player login", Left = 10, Top = 15, Width = 115 });
            Controls.Add(login);
            Controls.Add(new Label { Text = "Registration", Left = 10, Top = 45, Width = 115 });
            Controls.Add(ways);
            Controls.Add(new Label { Text = "Starting stack", Left = 10, Top = 75, Width = 115 });
            Controls.Add(startingStack);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter acts as OK and Esc as Cancel. Each button's DialogResult closes the dialog
            // with that result.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string Login => login.Text.Trim();

        /// <summary>
        /// The list is drop-down only and starts at index 0, so SelectedItem is always one of the
        /// pairs that were passed in.
        /// </summary>
        public BLBaseGUID RegistrationType => ((KeyValuePair<BLBaseGUID, string>)ways.SelectedItem).Key;

        /// <summary>
        /// Returns the box value even when the box is disabled. The caller drops it unless the
        /// ticket method was chosen.
        /// </summary>
        public decimal? TicketStartingStack => startingStack.Value;
    }
}
