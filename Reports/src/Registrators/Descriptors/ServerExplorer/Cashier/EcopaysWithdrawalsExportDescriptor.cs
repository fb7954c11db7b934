/*
 * Describes a withdrawals export view: BLWithdrawalByCheckOperation rows loaded through the
 * GET_ECO_PAYZ_LIST method id and filtered by BLWithdrawalByCheckOperationFilter. It supplies four
 * actions: three that mark a payment's state and one file export. It sets no default action.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.eWalletXpress;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.EcoCard;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all withdrawal by check operations in the view.
    /// </summary>
    public class EcopaysWithdrawalsExportDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "ecoPays withdrawals export"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_ECO_PAYZ_LIST; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof (BLWithdrawalByCheckOperation); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLWithdrawalByCheckOperationFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // The permission name is spelled differently from Title, so the two are independent
            // strings.
            get { return new PermissionsInfo("ecoPayz withdrawals export"); }
        }

        /// <summary>
        /// A new array is built on each read, with no separator; the three marking actions come
        /// first and the file export comes last.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new MarkPaymentProcessedAction(),
            new MarkPaymentUnprocessedAction(),
            new MarkPaymentDeletedAction(),
            new ExportToEcoCardFileAction()
        };
    }
}
