/*
 * Tells the report how to show tamper-token properties. Status is coloured by its value and
 * Comment is shown as a memo. The colour rule compares statuses against the constants held by the
 * report context.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    internal class TamperTokenReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLTamperToken>
    {
        public override void Configure()
        {
            WithProperty(tamperToken => tamperToken.Status).HasColorFormatter(FormatStatusColor);
            WithProperty(tamperToken => tamperToken.Comment).AsMemo();
        }

        /// <summary>
        /// Maps a status to a colour: Active gives green, ClosingError or
        /// CannotObtainNewTokenActive gives red, and any other status, or no match at all, returns
        /// null.
        /// </summary>
        private static Color? FormatStatusColor(TypesSelector status, BLReportBase context)
        {
            BLBaseGUID selected = status.Selected;
            BLTamperTokenStatuses tTokenStatuses = context.Constants.TamperTokenStatuses;
            if (selected.Equals(tTokenStatuses.Active))
            {
                return UserColors.GreenColor;
            }
            if (selected.Equals(tTokenStatuses.ClosingError) || selected.Equals(tTokenStatuses.CannotObtainNewTokenActive))
            {
                return UserColors.RedColor;
            }
            return null;
        }
    }
}
