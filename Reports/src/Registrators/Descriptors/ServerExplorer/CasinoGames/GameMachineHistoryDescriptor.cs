/*
 * Registers the game machine history report: GET_GAME_MACHINE_HISTORY loads
 * BLGameMachineAuditLogRecord rows under BLGameMachineAuditLogFilter. GameMachineDescriptor
 * returns it as a child in its ReportTree. It overrides neither DefaultActionType nor ActionTree,
 * so both come from ReportDescriptor.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.Reserve;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the audit log of a game machine, read-only because no actions are declared.
/// </summary>
public class GameMachineHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game machine history";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_MACHINE_HISTORY;

    public override Type TargetObjectType => typeof(BLGameMachineAuditLogRecord);

    public override Type FilterReportType => typeof(BLGameMachineAuditLogFilter);

    /// <summary>
    /// The permission key has no "(Server Explorer)" suffix, which follows the other casino game
    /// descriptors rather than the cashier ones.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Casino game machine history");
}
