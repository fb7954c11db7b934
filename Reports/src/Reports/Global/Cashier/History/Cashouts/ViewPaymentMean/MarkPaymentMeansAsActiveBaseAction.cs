/*
 * Reactivates a selected payment means. CheckState enables the action only when the item's status
 * equals the session's Deleted status constant. Execute then sends the reactivation request for
 * the item's GUID through a PaymentMeansRepository bound to the item's server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class MarkPaymentMeansAsActiveBaseAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Mark as active";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws if the selected object is not a BLPaymentMeansListItem.
            var paymentMeansListItem = (BLPaymentMeansListItem)selectedObject;

            var paymentMeanStatuses = SessionDataCache.Instance[paymentMeansListItem.Server].Constants.PaymentMeanStatuses;

            // The status constants come from the per-server session cache, looked up with the
            // item's own server.
            return paymentMeansListItem.Status.Equals(paymentMeanStatuses.Deleted);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var paymentMeansListItem = (BLPaymentMeansListItem)selectedObject;
            var repository = new PaymentMeansRepository(paymentMeansListItem.Server);
            repository.MarkPaymentMeansAsActive(paymentMeansListItem.Guid);
        }
    }
}
