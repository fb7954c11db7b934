/*
 * The P2P transfer limits are set for the whole server and edited through
 * EditCommonTransfersLimitAction. The alias ties that action to the TransferLimits namespace, so
 * no other imported type of the same name can clash with it.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using EditCommonTransfersLimitAction = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.P2PTransfers.TransferLimits.EditCommonTransfersLimitAction;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

public class TransferLimitsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "P2P transfers limits";

    /// <summary>
    /// Set to true, so a change to the loaded objects reloads the report in full.
    /// </summary>
    public override bool FullReloadByChangedObjects => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMMON_TRANSFER_LIMITS;

    /// <summary>
    /// The filter is hidden because its type is the empty filter: the limits are loaded without
    /// criteria, so the user has nothing to set.
    /// </summary>
    public override bool VisibleFilter => false;

    public override Type TargetObjectType => typeof(BLTransferLimits);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("P2P transfers limits (Server Explorer)");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditCommonTransfersLimitAction()
    };

    /// <summary>
    /// The default action is the edit action, the only one the tree offers.
    /// </summary>
    public override Type DefaultActionType => typeof(EditCommonTransfersLimitAction);
}
