/*
 * Describes the payment means report: BLPaymentMeansListItem rows loaded through the payment means
 * list method id and filtered by BLPaymentMeansFilter. Its actions come from two namespaces. One
 * is the opener, used as the default, and the others are the active and deleted markers.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display a list of all payment means in the view.
    /// </summary>
    public class PaymentMeansDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "Payment means"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_PAYMENT_MEANS_LIST; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof (BLPaymentMeansListItem); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof (BLPaymentMeansFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("Payment means (Server Explorer)"); }
        }

        /// <summary>
        /// OpenPaymentMeansAction is both the default and the first ActionTree entry.
        /// </summary>
        public override System.Type DefaultActionType => typeof(OpenPaymentMeansAction);

        /// <summary>
        /// A new array is built on each read. A separator parts the opener from the two marking
        /// actions, which come in the order active, then deleted.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new OpenPaymentMeansAction(),
            new ActionSeparator(),
            new MarkPaymentMeansAsActiveAction(),
            new MarkPaymentMeansAsDeletedAction()
        };
    }
}
