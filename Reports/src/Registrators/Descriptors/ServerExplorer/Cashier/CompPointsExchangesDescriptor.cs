/*
 * Registers the comp points exchanges report: GET_COMP_POINTS_EXCHANGES fills BLCompPointsExchange
 * rows, filtered by BLCompPointsExchangeFilter and gated by the "Comp points exchanges (Server
 * Explorer)" permission key.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' exchanges of comp points.
/// </summary>
public class CompPointsExchangesDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    /// <summary>
    /// The title alone does not mention comp points, but the permission key below does.
    /// </summary>
    public override string Title => "Exchanges";

    public override MethodId LoadingMethodId => MethodIdCM.GET_COMP_POINTS_EXCHANGES;

    public override Type TargetObjectType => typeof(BLCompPointsExchange);

    public override Type FilterReportType => typeof(BLCompPointsExchangeFilter);

    public override PermissionsInfo PermissionsInfo => new("Comp points exchanges (Server Explorer)");
}
