/*
 * Shared logic for opening the payment means behind a selected chargeback row. CheckState offers
 * the action only when the chargeback carries a PaymentMeansId. Execute finds the payment means
 * type in the session cache, keyed by the chargeback's payment system type id. It then opens the
 * record through OpenPaymentMeansActionLogic, using an edit flag that the subclass supplies
 * through IsEditModeEnabled.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks
{
	internal abstract class ViewPaymentMeansForChargeBackBaseAction : SingleSelectionAction
	{
		protected abstract bool IsEditModeEnabled(IServer server);

		public override string GetCaption()
		{
			return "View payment means";
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			return ((BLChargeBack)selectedObject).PaymentMeansId != null;
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLChargeBack blchargeBack = (BLChargeBack)selectedObject;
			IServer server = blchargeBack.Server;
			BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[blchargeBack.PaymentSystemTypeId].PaymentMeansType;
			PaymentMeansRepository rep = new PaymentMeansRepository(server);
			bool editModeEnabled = IsEditModeEnabled(server);
			new OpenPaymentMeansActionLogic(rep, paymentMeansType, blchargeBack.PaymentMeansId, editModeEnabled, server).Call();
		}
	}
}
