/*
 * Configures how deposit report rows are displayed. The order amount, player account and top-up
 * amount columns turn red when the row's IsFraud flag is set. Comment and details are shown as
 * memo text, and promo usages get a dedicated property descriptor.
 */
using System.Drawing;

using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.UIComponents;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits
{
    class DepositReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLDeposit>
    {
        public override void Configure()
        {
            WithProperty(deposit => deposit.OrderAmount)
                .HasColorFormatter(FormatIsFraudColor);

            WithProperty(deposit => deposit.PlayerAccount)
                .HasColorFormatter(FormatIsFraudColor);

            WithProperty(deposit => deposit.TopUpAmount)
                .HasColorFormatter(FormatIsFraudColor);

            WithProperty(deposit => deposit.Comment)
                .AsMemo();

            WithProperty(deposit => deposit.DepositDetails)
                .AsMemo();
            
            SetPropertyDescriptor(deposit => deposit.PromoUsages, new PromoUsageGuidAndTypeReportPropertyDescriptor());
        }

        /// <summary>
        /// Shared by all three colored properties; a null result means no color is applied for that
        /// row.
        /// </summary>
        static Color? FormatIsFraudColor(BLDeposit context)
        {
            return context.IsFraud ? UserColors.RedColor : (Color?)null;
        }
    }
}
