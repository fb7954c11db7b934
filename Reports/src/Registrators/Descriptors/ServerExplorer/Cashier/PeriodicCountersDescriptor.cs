/*
 * Registers the periodic counters report: GET_PERIODIC_COUNTERS loads PeriodicCounter rows under
 * PeriodicCountersFilter and the "Counters (Server Explorer)" permission.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.Counters;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' periodic counters.
/// </summary>
public class PeriodicCountersDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Counters";

    public override MethodId LoadingMethodId => MethodIdCM.GET_PERIODIC_COUNTERS;

    /// <summary>
    /// The title and the permission key both read Counters, and no actions are declared for the
    /// loaded PeriodicCounter rows.
    /// </summary>
    public override Type TargetObjectType => typeof(PeriodicCounter);

    public override Type FilterReportType => typeof(PeriodicCountersFilter);

    public override PermissionsInfo PermissionsInfo => new("Counters (Server Explorer)");
}
