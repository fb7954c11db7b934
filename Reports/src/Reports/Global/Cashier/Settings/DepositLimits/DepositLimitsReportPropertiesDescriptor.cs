/*
 * Sets how deposit-limit rows are displayed in the report: the Currency column turns gray when its
 * currency is inactive and otherwise keeps its default color.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
	internal class DepositLimitsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDepositLimits>
	{
		public override void Configure()
		{
			WithProperty(currencies => currencies.Currency)
				.HasColorFormatter(FormatCurrencyActiveColor);
		}

		/// <summary>
		/// Returning null leaves the default color, so only rows with CurrencyActive false get
		/// UserColors.GrayColor.
		/// </summary>
		private static Color? FormatCurrencyActiveColor(BLDepositLimits context)
		{
			return context.CurrencyActive ? null : (Color?)UserColors.GrayColor;
		}
	}
}
