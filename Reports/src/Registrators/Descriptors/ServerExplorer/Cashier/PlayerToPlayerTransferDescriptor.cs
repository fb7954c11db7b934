/*
 * Describes the P2P transfers report: BLPlayerToPlayerTransfer rows loaded through the common
 * player transfers method id and filtered by BLCommonPlayerTransfersFilter. It offers approve and
 * cancel actions and makes approve the default.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.PlayerToPlayerTransfer;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier
{
    /// <summary>
    /// Descriptor is used to display the list of all transfers between players. In casino these transfers are called as P2P transfers.
    /// </summary>
    public class PlayerToPlayerTransferDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get { return "P2P transfers"; }
        }

        public override MethodId LoadingMethodId
        {
            get { return MethodIdCM.GET_COMMON_PLAYER_TRANSFERS; }
        }

        public override Type TargetObjectType
        {
            get { return typeof (BLPlayerToPlayerTransfer); }
        }

        public override Type FilterReportType
        {
            get { return typeof (BLCommonPlayerTransfersFilter); }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get { return new PermissionsInfo("P2P transfers (Server Explorer)"); }
        }
        

        /// <summary>
        /// The same type as the first ActionTree entry.
        /// </summary>
        public override Type DefaultActionType => typeof(ApproveP2PTransferAction);

        /// <summary>
        /// A new array is built on each read. The separator keeps cancel apart from approve, and
        /// the trailing comma after the last entry adds nothing.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
        {
            new ApproveP2PTransferAction(),
            new ActionSeparator(),
            new CancelP2PTransferAction(),
        };
    }
}
