/*
 * Declares the casino game sessions report as a set of overridden descriptor properties. Rows are
 * BLGameSessionForServer objects, loaded through GET_CASINO_GAME_SESSIONS and narrowed by
 * CasinoGameSessionReportFilter, with a nested round report and two row actions. The two aliases
 * make those names resolve to the GameSessions types, even if another imported namespace declares
 * the same names. Every property is expression-bodied, so each read builds new arrays, actions and
 * PermissionsInfo objects, and nothing is cached or shared between reads.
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
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using BLGameSessionForServer = Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions.BLGameSessionForServer;
using CasinoGameSessionReportFilter = Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions.CasinoGameSessionReportFilter;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes game sessions, with the round list nested beneath them as a child report.
/// </summary>
public class GameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Casino game sessions";

    public override MethodId LoadingMethodId => MethodIdCM.GET_CASINO_GAME_SESSIONS;

    public override Type TargetObjectType => typeof(BLGameSessionForServer);

    public override Type FilterReportType => typeof(CasinoGameSessionReportFilter);

    /// <summary>
    /// The permission name matches Title word for word, and a fresh PermissionsInfo is created on
    /// every read.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Casino game sessions");

    /// <summary>
    /// A new child descriptor is created every time ReportTree is read.
    /// </summary>
    public override ICollection<ITreeConfigReportItem> ReportTree =>
        new ITreeConfigReportItem[] { new GameRoundDescriptor() };

    /// <summary>
    /// Names the type of the first ActionTree entry, so the default is always an action the list
    /// also offers; change both together.
    /// </summary>
    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameSessionHistoryAction);

    /// <summary>
    /// Three entries in fixed order, with the ActionSeparator at index 1 between the detailed
    /// history action and the statistics action.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new ViewDetailedCasinoGameSessionHistoryAction(),
        new ActionSeparator(),
        new ViewGameSessionStatisticsAction()
    };
}
