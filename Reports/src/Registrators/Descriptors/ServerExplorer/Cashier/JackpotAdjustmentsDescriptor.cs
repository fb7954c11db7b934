/*
 * Registers the jackpot adjustments history: LIST_JACKPOT_ADJUSTMENTS loads BLJackpotAdjustments
 * rows under BLJackpotAdjustmentsFilter.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the history of the jackpots' adjustments.
/// </summary>
public class JackpotAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Jackpot adjustments";

    public override MethodId LoadingMethodId => MethodIdCM.LIST_JACKPOT_ADJUSTMENTS;

    public override Type TargetObjectType => typeof(BLJackpotAdjustments);

    public override Type FilterReportType => typeof(BLJackpotAdjustmentsFilter);

    /// <summary>
    /// The key string becomes a new PermissionsInfo on every access. No actions or default action
    /// are overridden, so the base class values apply.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Jackpot adjustments (Server Explorer)");
}
