/*
 * Server Explorer action that opens the payment means of a selected payment operation row.
 * CheckState offers it only when the row has a PaymentMeansId. Execute finds the payment means
 * type in the session cache, keyed by PaymentSystemTypeId, and opens the record through
 * OpenPaymentMeansActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common
{
	internal class ViewPaymentMeansAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "View payment means";
		}

		protected override string Permission
		{
			get
			{
				return "View payment means (Server Explorer)";
			}
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			return ((BLPaymentOperation)selectedObject).PaymentMeansId != null;
		}

		protected override void Execute(BLBase selectedObject)
		{
			BLPaymentOperation blpaymentOperation = (BLPaymentOperation)selectedObject;
			IServer server = blpaymentOperation.Server;
			BLBaseGUID paymentMeansType = SessionDataCache.Instance[server].PaymentSystems[blpaymentOperation.PaymentSystemTypeId].PaymentMeansType;
			PaymentMeansRepository rep = new PaymentMeansRepository(server);
			// The edit flag passed on is the negated result of the Server Explorer edit permission
			// check. The player subclass inherits this step unchanged.
			bool isEditModeEnabled = !PermissionsUtils.Check("Edit payment means (Server Explorer)", server);
			new OpenPaymentMeansActionLogic(rep, paymentMeansType, blpaymentOperation.PaymentMeansId, isEditModeEnabled, server).Call();
		}
	}
}
