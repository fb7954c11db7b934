/*
 * Implements a single-selection action that asks the server to commit a payment operation.
 * CheckState returns true only when the selected operation's status equals the Locked value from
 * that server's cached constants. Execute first asks the user to confirm. Only on a Yes answer
 * does it fire an asynchronous service call that carries the operation's server and Guid.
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
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    internal class CommitTransactionAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Commit transaction";
        }

        protected override string Permission
        {
            get
            {
                return "Commit transaction (Server Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // The cast assumes every selection handed to this action is a BLPaymentOperation; any
            // other BLBase type throws InvalidCastException here.
            BLPaymentOperation transaction = (BLPaymentOperation)selectedObject;
            BLPaymentOperationStatuses statuses = SessionDataCache.Instance[transaction.Server].Constants.PaymentOperationStatuses;
            // Status values are per-server constants, so the comparison uses the statuses fetched
            // for the operation's own server.
            return transaction.Status.Selected.Equals(statuses.Locked);
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Any answer other than Yes, including closing the dialog, leaves the operation
            // untouched.
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_TRANSACTION_COMMIT) != System.Windows.Forms.DialogResult.Yes)
                return;
            BLPaymentOperation transaction = (BLPaymentOperation)selectedObject;
            // The call is started and not awaited, so the outcome is not checked here.
            SimplifiedServiceCall.AsyncCall(MethodIdCM.COMMIT_TRANSACTION, transaction.Server, transaction.Guid);

        }
    }
}
