/*
 * Shows an on/off check for payouts by buy-in and a two-column grid of decimal buy-in costs and
 * payout percents. The grid is enabled only while the check is on. The Payouts property reads or
 * replaces the whole grid as a list of pairs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PayoutSettings
{
	/// <summary>
	/// A check that turns the payouts by buy-in on, and the grid of buy-in costs and payout
	/// percents, editable while it is on.
	/// </summary>
	internal class PayoutSettingsControl : XtraUserControl, IPayoutSettingsView
	{
		private readonly CheckBox enabledCheckBox = new CheckBox { Text = "Payouts by tournament buy-in", Dock = DockStyle.Top };
		/// <summary>
		/// The grid starts disabled, which matches the unchecked box.
		/// </summary>
		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, RowHeadersVisible = false, Enabled = false };

		public PayoutSettingsControl()
		{
			grid.Columns.Add( new DataGridViewTextBoxColumn { HeaderText = "Buy-in", ValueType = typeof( decimal ) } );
			grid.Columns.Add( new DataGridViewTextBoxColumn { HeaderText = "Payout, %", ValueType = typeof( decimal ) } );
			enabledCheckBox.CheckedChanged += ( sender, e ) => grid.Enabled = enabledCheckBox.Checked;
			this.Controls.Add( this.grid );
			// The check is added last, so it docks on top and the filled grid takes the rest of
			// the space.
			this.Controls.Add( this.enabledCheckBox );
		}

		public bool PayoutSettingsEnabled
		{
			get => this.enabledCheckBox.Checked;
			set => this.enabledCheckBox.Checked = value;
		}

		public IReadOnlyList<(decimal Cost, decimal PayoutPercent)> Payouts
		{
			// The empty new row is left out, and a blank cell reads as 0, so a row holding only a
			// cost of 10 gives (10, 0).
			get => this.grid.Rows.Cast<DataGridViewRow>().Where( row => !row.IsNewRow )
			           .Select( row => ( row.Cells[ 0 ].Value is decimal cost ? cost : 0, row.Cells[ 1 ].Value is decimal percent ? percent : 0 ) ).ToList();
			set
			{
				// Setting replaces all rows; it does not change the on/off check.
				this.grid.Rows.Clear();
				foreach ( var payout in value )
					this.grid.Rows.Add( payout.Cost, payout.PayoutPercent );
			}
		}
	}
}
