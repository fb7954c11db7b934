/*
 * Collects the input for assigning prepaid cards and raises Assign when the button is clicked; it
 * does no checking or server work itself. Assign stays disabled until the login and both card
 * numbers have text. The handler of Assign reads the trimmed values, the chosen payment type and
 * the activation flag through the public properties.
 */
using System;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
	/// <summary>
	/// Dialog assigning a range of prepaid cards to an agent: the agent's login, the first and last
	/// card numbers, how the agent pays for them and whether they are activated at once.
	/// </summary>
	internal class AssignPrepaidCardsForm : Form
	{
		private readonly TextBox agentLogin = new TextBox { Width = 200 };
		private readonly TextBox lowCardNumber = new TextBox { Width = 200 };
		private readonly TextBox highCardNumber = new TextBox { Width = 200 };
		private readonly ComboBox paymentTypes = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
		private readonly CheckBox activateCards = new CheckBox { Text = "Activate cards", AutoSize = true };
		private readonly Button assign = new Button { Text = "Assign", Enabled = false };
		private readonly Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

		/// <summary>
		/// Raised by Assign; the caller checks and assigns the cards and closes the dialog.
		/// </summary>
		public SimpleHandler Assign;

		public AssignPrepaidCardsForm(ComboDictionaryItems<BLBaseGUID> paymentTypeItems)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			AutoSize = true;
			CancelButton = cancel;

			var layout = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Dock = DockStyle.Fill };
			AddRow(layout, "Agent", agentLogin);
			AddRow(layout, "First card number", lowCardNumber);
			AddRow(layout, "Last card number", highCardNumber);
			AddRow(layout, "Payment type", paymentTypes);
			layout.Controls.Add(activateCards);
			layout.SetColumnSpan(activateCards, 2);
			layout.Controls.Add(assign);
			layout.Controls.Add(cancel);
			Controls.Add(layout);

			// The combo shows the dictionary items and starts on the item the collection marks as
			// selected.
			paymentTypes.Items.AddRange(paymentTypeItems.ToArray());
			paymentTypes.SelectedItem = paymentTypeItems.SelectedItem;
			foreach (TextBox editor in new[] { agentLogin, lowCardNumber, highCardNumber })
				editor.TextChanged += (sender, e) => assign.Enabled = agentLogin.Text.Length > 0 && lowCardNumber.Text.Length > 0 && highCardNumber.Text.Length > 0;
			// With no handler attached, the click does nothing.
			assign.Click += (sender, e) => Assign?.Invoke();
		}

		/// <summary>
		/// Trimmed, so surrounding spaces do not reach the user search or the card range.
		/// </summary>
		public string AgentLogin => agentLogin.Text.Trim();

		public string LowCardNumber => lowCardNumber.Text.Trim();

		public string HighCardNumber => highCardNumber.Text.Trim();

		/// <summary>
		/// Null when nothing is selected or the selected item is not a ComboDictionaryItem.
		/// </summary>
		public BLBaseGUID PaymentType => (paymentTypes.SelectedItem as ComboDictionaryItem<BLBaseGUID>)?.Key;

		public bool ActivateCards => activateCards.Checked;

		/// <summary>
		/// A caption and its editor fill the two cells of one row in the two-column layout.
		/// </summary>
		private static void AddRow(TableLayoutPanel layout, string caption, Control editor)
		{
			layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
			layout.Controls.Add(editor);
		}
	}
}
