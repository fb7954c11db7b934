/*
 * Registers the comp points remote transfers report: GET_REMOTE_ACTIVITY_HISTORY loads
 * CompPointsRemoteTransfersReport rows under CompPointsRemoteTransfersReportFilter, and no actions
 * are declared.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' comp points transfers to and from the remote systems.
/// </summary>
public class CompPointsRemoteTransfersDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Remote transfers";

    /// <summary>
    /// The name of this method id does not mention comp points, while the target and filter types
    /// here both do.
    /// </summary>
    public override MethodId LoadingMethodId => MethodIdCM.GET_REMOTE_ACTIVITY_HISTORY;

    public override Type TargetObjectType => typeof(CompPointsRemoteTransfersReport);

    public override Type FilterReportType => typeof(CompPointsRemoteTransfersReportFilter);

    public override PermissionsInfo PermissionsInfo => new("Comp points remote transfers (Server Explorer)");
}
