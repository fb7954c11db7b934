/*
 * Marks the selected payment operations as unprocessed by passing the server's cached Unprocessed
 * status to the base class's shared Execute. The selectedObjects argument goes unused because that
 * method reads the selection from the controller.
 */
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress
{
	class MarkPaymentUnprocessedAction : SetPaymentOpStatusAction
	{
		public override string GetCaption () => "Mark as unprocessed";

		protected override string Permission => "ecoPayz withdrawals export";

		protected override void Execute (IReadOnlyList<BLBase> selectedObjects, IController controller)
		{
			Execute (controller, SessionDataCache.Instance [controller.CurrentServer].Constants.PaymentProcessingStatus.Unprocessed);
		}
	}
}
