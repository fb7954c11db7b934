/*
 * Registers the server-wide bonus money adjustments report: GET_ACC_BONUS_ADJUSTMENTS fills
 * BLAccBonusAdjustments rows, filtered by the shared PlayerAdjustmentListFilter from
 * Common.Filters, and no actions are declared.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' bonus money adjustments on the whole server.
/// </summary>
public class BonusMoneyAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Bonus money adjustments";

    public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_BONUS_ADJUSTMENTS;

    public override Type TargetObjectType => typeof(BLAccBonusAdjustments);

    public override Type FilterReportType => typeof(PlayerAdjustmentListFilter);

    /// <summary>
    /// The target-typed new builds a fresh PermissionsInfo from the key string every time the
    /// property is read.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Bonus money adjustments (Server Explorer)");
}
