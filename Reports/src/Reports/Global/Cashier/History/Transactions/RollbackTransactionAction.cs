/*
 * Implements a multi-selection action that rolls back several payment operations with one server
 * request. CheckState returns true only when every selected operation has the Locked status. The
 * status constants come from the server of the first selected object. Execute asks for
 * confirmation once. It then sends all selected Guids in a single ROLLBACK_TRANSACTIONS call to
 * the server supplied by the base class.
 */
#region Using directives
using static Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common.BLPaymentOperation;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;
using System.Collections.Generic;
using System.Linq;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions
{
    internal class RollbackTransactionAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Rollback transaction";
        }

        protected override string Permission
        {
            get
            {
                return "Rollback transaction (Server Explorer)";
            }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // First() throws on an empty list, so this assumes at least one selected object.
            // Statuses for every item are then taken from this first item's server.
            IServer server = selectedObjects.First().Server;
            BLPaymentOperationStatuses statuses = SessionDataCache.Instance[server].Constants.PaymentOperationStatuses;
            // The loop stops at the first item that is not Locked. For example, with three rows
            // where the second is Pending, it returns false without looking at the third.
            foreach (BLBase obj in selectedObjects)
            {
                // Each item is cast to BLPaymentOperation; a different BLBase type throws
                // InvalidCastException.
                BLPaymentOperation transaction = (BLPaymentOperation)obj;
                if (!transaction.Status.Selected.Equals(statuses.Locked))
                    return false;
            }

            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            if (MessageHelper.ShowQuestionMessage(Resources.QUESTION_TRANSACTION_ROLLBACK) != System.Windows.Forms.DialogResult.Yes)
                return;

            // All Guids go into one array argument, so every selected row is rolled back by one
            // request rather than one call per row.
            var call = new CasinoServiceMethodCall(
                MethodIdCM.ROLLBACK_TRANSACTIONS,
                new object[] { TLConverter.PrepareGUIDArray(selectedObjects) },
                server
            );
            call.StartAsync();
        }
    }
}
