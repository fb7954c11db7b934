/*
 * Registers the server-wide cash adjustments report: GET_ACC_BALANCE_ADJUSTMENT loads
 * BLAccBalanceAdjustment rows under BLAccBalanceAdjustmentFilter, and the class declares no
 * actions and keeps no state.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' cash adjustments on the whole server.
/// </summary>
public class CashAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Cash adjustments";

    /// <summary>
    /// The method id and the target and filter types are all named for balance adjustment, while
    /// the title says cash adjustments, so search by both names when tracing the data.
    /// </summary>
    public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BALANCE_ADJUSTMENT;

    public override Type TargetObjectType => typeof(BLAccBalanceAdjustment);

    public override Type FilterReportType => typeof(BLAccBalanceAdjustmentFilter);

    public override PermissionsInfo PermissionsInfo => new("Cash adjustments (Server Explorer)");
}
