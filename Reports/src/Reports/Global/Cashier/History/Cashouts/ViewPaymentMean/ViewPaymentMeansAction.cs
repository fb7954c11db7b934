/*
 * Opens the stored payment means attached to a selected cashout request. The action is enabled
 * only when the request has stored payment means. On execution it looks up the payment means type
 * of the request's payment system in the session cache. It then hands that type, the request's
 * payment means and the server to OpenPaymentMeansActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean
{
    internal class ViewPaymentMeansAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View payment means";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("View payment means (Server Explorer)");
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            var cashoutRequest = (BLAbstractCashoutRequest)selectedObject;

            // A request without stored payment means leaves the action disabled.
            return cashoutRequest.HasStoredPaymentMeans;
        }

        protected override void Execute(BLBase selectedObject)
        {
            var cashoutRequest = (BLAbstractCashoutRequest)selectedObject;
            IServer server = cashoutRequest.Server;
            PaymentMeansRepository repository = new PaymentMeansRepository(server);
            // The indexer lookup needs the session cache for this server to hold the request's
            // payment system.
            BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[cashoutRequest.PaymentSystem].PaymentMeansType;
            OpenPaymentMeansActionLogic openPaymentMeansActionLogic = new OpenPaymentMeansActionLogic(repository,
                paymentMeansType, cashoutRequest.PaymentMeans, true, server);
            // The selected request's own GUID is passed, so the logic works with the cashout
            // request the payment means was saved in.
            openPaymentMeansActionLogic.CallSavedInCashoutRequest(selectedObject.Guid);
        }
    }
}
