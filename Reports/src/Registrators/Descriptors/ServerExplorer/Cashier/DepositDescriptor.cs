/*
 * Describes the deposits report: BLDeposit rows loaded through the deposits method id and filtered
 * by BLDepositFilter. It also supplies a six-entry action list that mixes deposit actions with
 * ones from the transactions and common history namespaces. The payment means viewer is the
 * default action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all deposits in a system.
    /// </summary>
    public class DepositDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Deposits"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_DEPOSITS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof(BLDeposit); }
        }

        public override Type FilterReportType
        {
            get { return typeof(BLDepositFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Deposits (Server Explorer)"); }
        }

        /// <summary>
        /// The default is ViewPaymentMeansAction, which is also the last ActionTree entry;
        /// TransactionDescriptor uses the same default.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewPaymentMeansAction);

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // A new array is built on each read, in this order: fraud marking, manual approve,
                // manual decline, restart, a separator, then the payment means viewer.
                // RestartTransactionAction and MarkAsFraudPaymentAction also appear in
                // TransactionDescriptor's tree.
                return new ITreeConfigActionItem[]
                {
                    new MarkAsFraudPaymentAction(),
                    new ManualApproveAction(),
                    new ManualDeclineAction(),
                    new RestartTransactionAction(),
                    new ActionSeparator(),
                    new ViewPaymentMeansAction()
                };
            }
        }
    }
}
