/*
 * Registers the game machine list of the casino games folder: GET_SLOT_MACHINE_LIST loads
 * BLGameMachine rows from the GameMachinesList namespace under BLGameMachineFilter. The descriptor
 * also exposes GameMachineHistoryDescriptor as a child through ReportTree, and a six-action menu
 * whose default is the edit action. Every member is a get-only override that builds new objects on
 * each read. ReserveSlotMachineAction and ViewGameMachineStatisticsAction are named without
 * qualification.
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
/// Describes the game machine list, with machine history nested beneath it as a child report.
/// </summary>
public class GameMachineDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game machines list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_LIST;

    /// <summary>
    /// The Reports.Games path resolves from the enclosing namespaces into the Reports.Reports tree.
    /// This pins these types to GameMachinesList, whatever the many using directives bring into
    /// scope.
    /// </summary>
    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.GameMachinesList.BLGameMachine);

    public override Type FilterReportType => typeof(Reports.Games.Casino.Settings.GameMachinesList.BLGameMachineFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino game machines list");

    /// <summary>
    /// GameMachineHistoryDescriptor is reached only through this tree and is never registered in
    /// the folder directly.
    /// </summary>
    public override ICollection<ITreeConfigReportItem> ReportTree => new ITreeConfigReportItem[]
    {
        new GameMachineHistoryDescriptor(),
    };

    /// <summary>
    /// Names the same EditGameMachineAction type that heads ActionTree, qualified the same way, so
    /// the default and the first menu entry are one class. Changing one without the other would
    /// make them differ.
    /// </summary>
    public override Type DefaultActionType => typeof(Reports.Games.Casino.Settings.GameMachinesList.EditGameMachineAction);

    /// <summary>
    /// An ActionSeparator sits between every two actions, so each action forms its own menu group.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new Reports.Games.Casino.Settings.GameMachinesList.EditGameMachineAction(),
        new ActionSeparator(),
        new Reports.Games.Casino.Settings.GameMachinesList.EnableDisableGameMachineAction(),
        new ActionSeparator(),
        new ReserveSlotMachineAction(),
        new ActionSeparator(),
        new Reports.Games.Casino.Settings.GameMachinesList.ResetGameMachineAction(),
        new ActionSeparator(),
        new Reports.Games.Casino.Settings.GameMachinesList.TestModeAction(),
        new ActionSeparator(),
        new ViewGameMachineStatisticsAction()
    };
}
