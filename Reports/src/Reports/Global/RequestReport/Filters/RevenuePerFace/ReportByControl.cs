using System;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.RevenuePerFace
{
	/// <summary>
	/// A choice between two ways of giving a report's time: "Report by months" with a month
	/// editor, or "Report by period" with a period editor; only the chosen one is enabled.
	/// </summary>
	internal class ReportByControl : UserControl
	{
		private readonly RadioButton monthsButton = new RadioButton { Text = "Report by months", Checked = true, AutoSize = true };
		private readonly RadioButton periodButton = new RadioButton { Text = "Report by period", AutoSize = true };
		private readonly Control monthControl;
		private readonly Control periodControl;

		public ReportByControl(Control monthControl, Control periodControl)
		{
			this.monthControl = monthControl;
			this.periodControl = periodControl;
			var layout = new TableLayoutPanel { ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
			layout.Controls.Add(monthsButton, 0, 0);
			layout.Controls.Add(monthControl, 1, 0);
			layout.Controls.Add(periodButton, 0, 1);
			layout.Controls.Add(periodControl, 1, 1);
			Controls.Add(layout);
			Height = 60;
			monthsButton.CheckedChanged += OnModeChanged;
			OnModeChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Whether the report is made by months (else by period).
		/// </summary>
		public bool MonthsChecked
		{
			get => monthsButton.Checked;
			set
			{
				monthsButton.Checked = value;
				periodButton.Checked = !value;
			}
		}

		/// <summary>
		/// Names the unit of the first choice: "Report by days" for "days".
		/// </summary>
		public void SetMonthControlCaption(string caption)
		{
			monthsButton.Text = "Report by " + caption;
		}

		private void OnModeChanged(object sender, EventArgs e)
		{
			monthControl.Enabled = monthsButton.Checked;
			periodControl.Enabled = !monthsButton.Checked;
		}
	}
}
