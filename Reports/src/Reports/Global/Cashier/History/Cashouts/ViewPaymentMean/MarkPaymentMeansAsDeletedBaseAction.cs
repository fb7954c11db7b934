/*
 * Marks a selected payment means as deleted. CheckState enables the action only when the item's
 * status equals the session's Active status constant. Execute then sends the deletion request for
 * the item's GUID through a PaymentMeansRepository bound to the item's server.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    public class MarkPaymentMeansAsDeletedBaseAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Mark as deleted";
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast throws if the selected object is not a BLPaymentMeansListItem.
            var paymentMeansListItem = (BLPaymentMeansListItem)selectedObject;

            var paymentMeanStatuses = SessionDataCache.Instance[paymentMeansListItem.Server].Constants.PaymentMeanStatuses;

            // Items that are already deleted, or in any other non-Active status, leave the action
            // disabled.
            return paymentMeansListItem.Status.Equals(paymentMeanStatuses.Active);
        }

        protected override void Execute(BLBase selectedObject)
        {
            var paymentMeansListItem = (BLPaymentMeansListItem)selectedObject;
            var repository = new PaymentMeansRepository(paymentMeansListItem.Server);
            repository.MarkPaymentMeansAsDeleted(paymentMeansListItem.Guid);
        }
    }
}
