/*
 * Sets a given processing status on every selected object through one server call that carries all
 * their GUIDs. A method id is chosen only when the first selected object is a withdrawal-by-check
 * operation; otherwise it stays null and is still passed to the call.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress
{
	abstract class SetPaymentOpStatusAction : MultiSelectionReportAction
	{
		protected void Execute(IController controller, BLBaseGUID status)
		{
			MethodId setProcStatus = null;
			if (controller.FirstSelectedObject is BLWithdrawalByCheckOperation)
			{
				setProcStatus = MethodIdCM.SET_CHECKS_LIST_PROCESSING_STATUS;
			}

			new CasinoServiceMethodCall(setProcStatus, new object[] { TLConverter.PrepareGuidArray(controller.SelectedObjects.Select(obj => obj.Guid).ToList()), status }, controller.CurrentServer).Call();
		}
	}
}
