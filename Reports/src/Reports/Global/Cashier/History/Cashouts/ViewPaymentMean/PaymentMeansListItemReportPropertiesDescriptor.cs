/*
 * Configures how payment means list items appear in a report. Details are shown as a memo, the
 * status gets a colour, and the last deposit and withdrawal dates are formatted as local times.
 */
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    internal class PaymentMeansListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPaymentMeansListItem>
    {
        public override void Configure()
        {
            WithProperty(paymentMeansListItem => paymentMeansListItem.Details).AsMemo();
            WithProperty(paymentMeansListItem => paymentMeansListItem.Status).HasColorFormatter(FormatStatusColor);
            WithProperty(paymentMeansListItem => paymentMeansListItem.LastDeposits).HasValueFormatter(FormatDateTime);
            WithProperty(paymentMeansListItem => paymentMeansListItem.LastWithdrawals).HasValueFormatter(FormatDateTime);
        }

        private static Color? FormatStatusColor(BLPaymentMeansListItem context)
        {
            var paymentMeanStatuses = context.Constants.PaymentMeanStatuses;

            // Any status other than Active, including Deleted, is shown in gray. Returning null
            // keeps the default colour.
            if (!context.Status.Equals(paymentMeanStatuses.Active))
            {
                return UserColors.GrayColor;
            }

            return null;
        }

        private static string FormatDateTime(DateTime? dateTime)
        {
            // A missing date gives null rather than an empty string.
            if (!dateTime.HasValue)
            {
                return null;
            }

            // The value is converted with the inherited GetLocalDateTime before it is formatted
            // with DateFormatProvider.
            return string.Format(new DateFormatProvider(), "{0}", GetLocalDateTime(dateTime.Value));
        }
    }
}
