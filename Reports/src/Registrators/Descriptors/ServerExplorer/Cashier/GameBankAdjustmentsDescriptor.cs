/*
 * Registers the game bank adjustments history: LIST_GAME_BANK_ADJUSTMENTS loads
 * BLGameBankAdjustments rows, filtered by BLGameBankAdjustmentsFilter and gated by the "Game bank
 * adjustments (Server Explorer)" permission key.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBankAdjustments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the administrators' adjustments of the game banks; listed in the "Casino games" folder.
/// </summary>
public class GameBankAdjustmentsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game bank adjustments";

    /// <summary>
    /// Declares no ActionTree or DefaultActionType, which leaves both to the base class.
    /// </summary>
    public override MethodId LoadingMethodId => MethodIdCM.LIST_GAME_BANK_ADJUSTMENTS;

    public override Type TargetObjectType => typeof(BLGameBankAdjustments);

    public override Type FilterReportType => typeof(BLGameBankAdjustmentsFilter);

    public override PermissionsInfo PermissionsInfo => new("Game bank adjustments (Server Explorer)");
}
