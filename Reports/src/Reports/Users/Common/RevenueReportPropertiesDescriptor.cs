/*
 * Sets up the display of revenue report rows so the Status column is colored by its selected
 * value.
 */
using System.Drawing;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class RevenueReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRevenueBase>
	{
		public override void Configure()
		{
			WithProperty(revenue => revenue.Status)
				.HasColorFormatter(FormatStatusColor);
		}

		/// <summary>
		/// Moved and disabled links are painted red using the constants of the row's own context;
		/// any other status returns null and gets no color from this formatter.
		/// </summary>
		private static Color? FormatStatusColor(TypesSelector status, BLReportBase context)
		{
			BLBaseGUID selected = status.Selected;
			BLReferredStatusType types = context.Constants.ReferredStatusType;

			if (selected.Equals(types.Moved) ||
				selected.Equals(types.Disabled))
				return UserColors.RedColor;
			return null;
		}
	}
}
