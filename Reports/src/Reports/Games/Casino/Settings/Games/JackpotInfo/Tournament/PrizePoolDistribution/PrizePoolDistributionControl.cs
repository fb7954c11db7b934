/*
 * Holds prize rows in a grid, each row a percent of the jackpot and a probability. The rows are
 * read and replaced as a whole list through Prizes. ValidateRows reads the current rows, checks
 * them with GetError and shows the first broken rule as an error message. GetError is static and
 * needs no control, so the same rules can check any list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using DevExpress.XtraEditors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
	/// <summary>
	/// The prize rows, typed in a grid: percent of the jackpot and probability, both percents.
	/// </summary>
	internal class PrizePoolDistributionControl : XtraUserControl, IPrizePoolDistributionView
	{
		private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, RowHeadersVisible = false };

		public PrizePoolDistributionControl()
		{
			grid.Columns.Add( new DataGridViewTextBoxColumn { HeaderText = "Prize, % of jackpot", ValueType = typeof( decimal ) } );
			grid.Columns.Add( new DataGridViewTextBoxColumn { HeaderText = "Probability, %", ValueType = typeof( decimal ) } );
			this.Controls.Add( this.grid );
		}

		public IReadOnlyList<(decimal Percent, decimal Probability)> Prizes
		{
			// The empty new row is skipped, and a blank cell reads as 0, which GetError then
			// rejects as not above 0.
			get => this.grid.Rows.Cast<DataGridViewRow>().Where( row => !row.IsNewRow )
			           .Select( row => ( Number( row.Cells[ 0 ].Value ), Number( row.Cells[ 1 ].Value ) ) ).ToList();
			set
			{
				this.grid.Rows.Clear();
				foreach ( var prize in value )
					this.grid.Rows.Add( prize.Percent, prize.Probability );
			}
		}

		/// <summary>
		/// At least one prize; each prize and probability above 0 and at most 100; the
		/// probabilities make 100. The first rule broken is shown.
		/// </summary>
		public bool ValidateRows()
		{
			string error = GetError( this.Prizes );
			if ( error != null )
				MessageHelper.ShowErrorMessage( error );
			return error == null;
		}

		/// <summary>
		/// Returns null when every check passes; otherwise it returns the message of the first
		/// check that fails, in this order. For example, probabilities 50 and 40 pass the range
		/// checks but sum to 90, so the sum message is returned, while 50 and 50 give null.
		/// </summary>
		internal static string GetError( IReadOnlyList<(decimal Percent, decimal Probability)> prizes )
		{
			if ( prizes.Count == 0 )
				return "Add at least one prize to the prize pool distribution.";
			if ( prizes.Any( prize => prize.Percent <= 0 || prize.Percent > 100 ) )
				return "A prize must be more than 0% and at most 100% of the jackpot.";
			if ( prizes.Any( prize => prize.Probability <= 0 || prize.Probability > 100 ) )
				return "A probability must be more than 0% and at most 100%.";
			// The sum is compared exactly as a decimal, so three probabilities of 33.33 (99.99)
			// fail.
			if ( prizes.Sum( prize => prize.Probability ) != 100 )
				return "The probabilities of the prizes must make 100%.";
			return null;
		}

		private static decimal Number( object value )
		{
			return value is decimal number ? number : 0;
		}
	}
}
