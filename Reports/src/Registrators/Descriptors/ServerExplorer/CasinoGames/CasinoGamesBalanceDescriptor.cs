using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.CasinoBalance;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the casino games' balance for a reporting period: the opening and closing balance,
/// incomings and outgoings of each revenue and expense, in one currency.
/// </summary>
public class CasinoGamesBalanceDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Casino games balance";

    public override MethodId LoadingMethodId => MethodIdCM.GET_ACC_CASINO_BALANCE;

    public override Type TargetObjectType => typeof(BLAccCasinoBalance);

    public override Type FilterReportType => typeof(CasinoGamesBalanceReportFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino games balance");
}
