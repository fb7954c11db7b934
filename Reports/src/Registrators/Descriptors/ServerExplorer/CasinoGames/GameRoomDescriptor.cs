/*
 * Registers the casino game rooms list: GET_GAME_ROOMS_LIST loads BLGameRoom rows under
 * BLGameRoomFilter, both qualified to the Rooms namespace, behind the "Casino game rooms list"
 * permission. EditGameRoomAction is both the default action and the first action.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the game room list and the edit, reset, statistics and enable/disable actions on
/// rooms.
/// </summary>
public class GameRoomDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game rooms list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROOMS_LIST;

    /// <summary>
    /// Qualified through Reports.Games, so the Rooms types are used regardless of the other
    /// imported namespaces.
    /// </summary>
    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.Rooms.BLGameRoom);

    public override Type FilterReportType => typeof(Reports.Games.Casino.Settings.Rooms.BLGameRoomFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino game rooms list");

    public override Type DefaultActionType => typeof(EditGameRoomAction);

    /// <summary>
    /// Separators put edit, reset and statistics each in their own group, while
    /// EnableGameRoomAction and DisableGameRoomAction share the last group with no separator
    /// between them. A new array is built on every read.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditGameRoomAction(),
        new ActionSeparator(),
        new ResetGameRoomAction(),
        new ActionSeparator(),
        new ViewGameRoomStatisticsAction(),
        new ActionSeparator(),
        new EnableGameRoomAction(),
        new DisableGameRoomAction()
    };
}
