/*
 * Configures how withdrawal rows are displayed. The order amount and player cells are tinted by
 * the row's payment status, and the withdrawal details and system comment show as memo text.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks
{
    class CreditBackReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLCreditBack>
    {
        public override void Configure()
        {
            WithProperty(creditBack => creditBack.OrderAmount).HasColorFormatter(FormatStatusColor);
            WithProperty(creditBack => creditBack.PlayerAccount).HasColorFormatter(FormatStatusColor);
            WithProperty(creditBack => creditBack.WithdrawalDetails).AsMemo();
            WithProperty(creditBack => creditBack.Comment).AsMemo();
        }

        /// <summary>
        /// Compares the row's selected status with the server's payment operation status constants.
        /// Failed gives red, Locked orange, Pending gray and Started green.
        /// </summary>
        private static Color? FormatStatusColor(BLCreditBack context)
        {
            BLBaseGUID statusId = context.Status.Selected;
            BLPaymentOperationStatuses statuses = context.Constants.PaymentOperationStatuses;

            if (statusId.Equals(statuses.Failed))
            {
                return UserColors.RedColor;
            }

            if (statusId.Equals(statuses.Locked))
            {
                return UserColors.OrangeColor;
            }

            if (statusId.Equals(statuses.Pending))
            {
                return UserColors.GrayColor;
            }

            if (statusId.Equals(statuses.Started))
            {
                return UserColors.GreenColor;
            }

            // Any other status returns null, so the cell keeps its default color.
            return null;
        }
    }
}
