/*
 * Registers the Cashouts entry: GET_ACC_CASHOUT loads BLPlayerCashoutRequest rows under
 * BLAccCashoutFilter and the "Cashouts (Server Explorer)" permission. CashoutApproveAction is both
 * the default action and the first entry of the action tree, and a separator sets
 * ViewPaymentMeansAction apart from it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the cashout requests of players and agents, which are
    /// approved from here.
    /// </summary>
    public class CashoutDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Cashouts";

        public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_CASHOUT;

        public override Type TargetObjectType => typeof(BLPlayerCashoutRequest);

        public override Type FilterReportType => typeof(BLAccCashoutFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Cashouts (Server Explorer)");

        /// <summary>
        /// Names a type rather than an instance, and it matches the CashoutApproveAction placed
        /// first in ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(CashoutApproveAction);

        /// <summary>
        /// Each read builds a new array of new action objects, with the ActionSeparator sitting
        /// between approval and viewing payment means.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new CashoutApproveAction(),
            new ActionSeparator(),
            new ViewPaymentMeansAction()
        };
    }
}
