/*
 * Registers the casino game rounds list: GET_GAME_ROUND_LIST loads BLGameRound rows from the
 * RoundsList namespace under BLGameRoundFilter and the "Game rounds list" permission. Its only
 * action, ViewDetailedCasinoGameRoundHistoryAction, is also the default one, so the default and
 * the whole menu are the same action.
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
/// Describes the round list, which is shown only as a child of game sessions and is not in the
/// folder.
/// </summary>
public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game rounds list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROUND_LIST;

    /// <summary>
    /// The row type is written out in full to RoundsList, while the filter type on the next line is
    /// resolved through the using directives. A second BLGameRoundFilter in any imported namespace
    /// would make that name ambiguous.
    /// </summary>
    public override Type TargetObjectType => typeof(Reports.Games.Casino.History.RoundsList.BLGameRound);
    public override Type FilterReportType => typeof(BLGameRoundFilter);

    public override PermissionsInfo PermissionsInfo => new("Game rounds list");

    /// <summary>
    /// Matches the type of the single ActionTree entry, so the two must be changed together.
    /// </summary>
    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameRoundHistoryAction);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new ViewDetailedCasinoGameRoundHistoryAction()
    };
}
