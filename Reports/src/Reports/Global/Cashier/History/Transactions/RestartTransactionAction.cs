/*
 * Implements a single-selection action that asks the server to restart a payment operation. It is
 * gated the same way as the commit action: CheckState is true only for an operation whose status
 * equals its server's Locked constant. Execute asks the user to confirm first. It then builds a
 * CasinoServiceMethodCall whose only argument is the operation's Guid and starts it without
 * waiting for the result.
 */
#region Using directives
using static Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common.BLPaymentOperation;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    internal class RestartTransactionAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Restart transaction";
        }

        protected override string Permission
        {
            get
            {
                return "Restart transaction (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes the selection is a BLPaymentOperation; any other BLBase type throws
            // InvalidCastException.
            BLPaymentOperation transaction = (BLPaymentOperation)selectedObject;
            BLPaymentOperationStatuses statuses = SessionDataCache.Instance[transaction.Server].Constants.PaymentOperationStatuses;
            return transaction.Status.Selected.Equals(statuses.Locked);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Returning on anything but Yes means no service call is built.
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_RESTART_TRANSACTION) != System.Windows.Forms.DialogResult.Yes)
                return;

            // The Guid and server are read straight from the BLBase, so no cast is needed here,
            // unlike in CheckState.
            var call = new CasinoServiceMethodCall(
                MethodIdCM.RESTART_TRANSACTION,
                new object[] { selectedObject.Guid },
                selectedObject.Server
            );
            // StartAsync is fired and its outcome is not inspected in this method.
            call.StartAsync();
        }
    }
}
