/*
 * Registers the fraud players report: GET_ACC_FRAUD_PLAYERS fills BLAccFraudPlayers rows under the
 * "Fraud players (Server Explorer)" permission, and no actions are declared.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.FraudPlayers;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes the players' debts, casino losses and compensations of a reporting period.
/// </summary>
public class FraudPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Fraud players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_FRAUD_PLAYERS;

    public override Type TargetObjectType => typeof(BLAccFraudPlayers);

    /// <summary>
    /// Shares the Common.Filters AccountingFilter with the comp points summary report, so both
    /// reports take the same filter input and both change if the filter does.
    /// </summary>
    public override Type FilterReportType => typeof(AccountingFilter);

    public override PermissionsInfo PermissionsInfo => new("Fraud players (Server Explorer)");
}
