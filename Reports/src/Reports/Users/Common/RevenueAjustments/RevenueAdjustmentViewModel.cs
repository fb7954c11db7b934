/*
 * Fills the hooks of the base adjustment view model from a revenue adjustment service: the caption
 * texts, the login as the user name and the currency mask for the amount. Load sets the balance
 * from the service's net revenue without calling the server, and SaveAdjustment forwards the
 * amount and the comment to the service.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RevenueAjustments
{
    /// <summary>
    /// Adjustment of a user's net revenue: the revenue is shown as the balance and the amount is
    /// saved in its wallet.
    /// </summary>
    internal class RevenueAdjustmentViewModel : BaseAdjustmentViewModel
    {
        private readonly BaseRevenueAdjustmentService service;

        public RevenueAdjustmentViewModel(BaseRevenueAdjustmentService service)
        {
            this.service = service;
        }

        public override string Caption => "Revenue adjustment";

        public override string OperationCaption => "Adjust net revenue for";

        public override string UserNames => service.Login;

        protected override ValidityData AmountMask => LocalValidityMasks.Currency;

        public override Task Load()
        {
            Balance = service.NetRevenue;
            return Task.CompletedTask;
        }

        protected override Task<bool> SaveAdjustment(decimal value, string comment)
        {
            // The amount is wrapped in Money with the wallet of the net revenue, so the adjustment
            // is made in the same wallet as the balance that is shown.
            return service.Save(new Money(value, service.NetRevenue.Wallet), comment);
        }
    }
}
