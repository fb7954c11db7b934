/*
 * Describes the P2P revenue payments report: BLPlayerRevenuePayment rows loaded through the
 * revenue payments method id and filtered by BLPlayerRevenuePaymentFilter. Both types come from
 * the player referring namespace. No actions are declared.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Referring.RevenuePayments;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display share payments done to players.
    /// </summary>
    public class PlayerRevenuePaymentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "P2P revenue payments"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_P2_P_REVENUE_PAYMENTS; }
        }

        public override System.Type TargetObjectType
        {
            get { return typeof(BLPlayerRevenuePayment); }
        }

        public override System.Type FilterReportType
        {
            get { return typeof(BLPlayerRevenuePaymentFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            // The permission name is Title plus the Server Explorer suffix, built as a new object
            // on each read.
            get { return new PermissionsInfo("P2P revenue payments (Server Explorer)"); }
        }
    }
}
