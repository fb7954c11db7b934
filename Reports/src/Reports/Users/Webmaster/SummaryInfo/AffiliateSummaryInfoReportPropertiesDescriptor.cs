/*
 * Colors the status cell of the affiliate summary list. Red marks locked affiliates, and the row's
 * own server constants decide which status counts as locked.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    using System.Drawing;
    using Com.Torsatra.ServiceManager.BizLogic;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
    using Com.Torsatra.ServiceManager.Reports.Base.Property;
    using Com.Torsatra.ServiceManager.UIComponents;
    using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

    internal class AffiliateSummaryInfoReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLWebmasterSummaryInfo>
    {
        public override void Configure()
        {
            WithProperty(summaryInfo => summaryInfo.Status)
                    .HasColorFormatter(FormatStatusColor);
        }

        /// <summary>
        /// Compares the selected status with the Locked constant taken from the row's context. Any
        /// other status returns null, so only locked affiliates get red.
        /// </summary>
        static Color? FormatStatusColor(TypesSelector status, BLWebmasterSummaryInfo context)
        {
            BLBaseGUID webmasterStatus = status.Selected;
            BLWebmasterStatuses webmasterStatuses = context.Constants.WebmasterStatuses;


            if (!webmasterStatus.Equals(webmasterStatuses.Locked))
                return null;

            return UserColors.RedColor;
        }
    }
}
