/*
 * Describes the transactions report: BLTransaction rows loaded through the transactions method id
 * and filtered by BLTransactionsFilter. It supplies the longest action list among these
 * descriptors, eight entries with three separators. It shares the payment means viewer default and
 * several actions with DepositDescriptor.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all transactions in a system.
    /// </summary>
    public class TransactionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Transactions"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_TRANSACTIONS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLTransaction); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLTransactionsFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Transactions (Server Explorer)"); }
        }

        /// <summary>
        /// The default is ViewPaymentMeansAction, the last entry of ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewPaymentMeansAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built on each read, grouped by separators: commit and rollback,
                // fraud marking, restart, then the payment means viewer. The four groups keep this
                // order in the returned list.
                return new ITreeConfigActionItem[]
                {
                    new CommitTransactionAction(),
                    new RollbackTransactionAction(),
                    new ActionSeparator(),
                    new MarkAsFraudPaymentAction(),
                    new ActionSeparator(),
                    new RestartTransactionAction(),
                    new ActionSeparator(),
                    new ViewPaymentMeansAction()
                };
            }
        }
    }
}
