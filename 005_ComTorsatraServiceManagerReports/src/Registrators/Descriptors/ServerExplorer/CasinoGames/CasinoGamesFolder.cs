using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings;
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
using BLGameSessionForServerGameRound = Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions.BLGameSessionForServerGameRound;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// The order of constructor arguments sets the order of the child reports in the "Casino games"
/// folder.
/// </summary>
[Feature(FeatureKeys.CASINO_GAMES)]
public class CasinoGamesFolder : ReportFolder
{
    public CasinoGamesFolder()
        : base(
            "Casino games",
            new GameSessionDescriptor(),
            new SlotGameDescriptor(),
            new GameRoomDescriptor(),
            new GameMachineDescriptor(),
            new GameMachineSettingsDescriptor(),
            new FreeGameSettingsDescriptor(),
            new JokerslotSubgameDescriptor(),
            new SlotTimeoutsSettingsDescriptor(),
            new Cashier.GameBankAdjustmentsDescriptor()
        )
    {
    }
}

/// <summary>
/// Describes the free-money games settings as a single card without a filter.
/// </summary>
public class FreeGameSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Free money games";

    public override bool VisibleFilter => false;

    public override bool IsShowAsCard => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_FREE_GAME_SETTINGS;

    /// <summary>
    /// Types are written with the full path from Reports because only the settings namespaces are
    /// imported here.
    /// </summary>
    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.FreeGames.BLFreeGameSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Free money casino games");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new Reports.Games.Casino.Settings.FreeGames.EditFreeGameSettings()
    };

    public override Type DefaultActionType => typeof(Reports.Games.Casino.Settings.FreeGames.EditFreeGameSettings);
}

/// <summary>
/// Describes the game machine list, with machine history nested beneath it as a child report.
/// </summary>
public class GameMachineDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game machines list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_LIST;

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

/// <summary>
/// Describes the audit log of a game machine, read-only because no actions are declared.
/// </summary>
public class GameMachineHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game machine history";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_MACHINE_HISTORY;

    public override Type TargetObjectType => typeof(BLGameMachineAuditLogRecord);

    public override Type FilterReportType => typeof(BLGameMachineAuditLogFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino game machine history");
}

/// <summary>
/// Describes the default machine settings, a single grid with a hidden filter; unlike the card
/// reports it does not set FullReloadByChangedObjects.
/// </summary>
public class GameMachineSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Default game machine settings";

    public override bool VisibleFilter => false;

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_SETTINGS;

    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Default casino game machine settings");

    public override Type DefaultActionType => typeof(EditGameMachineSettingAction);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditGameMachineSettingAction(),
        new ActionSeparator(),
        new EnableDisableSettingAction()
    };
}

/// <summary>
/// Describes the game room list and the edit, reset, statistics and enable/disable actions on
/// rooms.
/// </summary>
public class GameRoomDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game rooms list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROOMS_LIST;

    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.Rooms.BLGameRoom);

    public override Type FilterReportType => typeof(Reports.Games.Casino.Settings.Rooms.BLGameRoomFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino game rooms list");

    public override Type DefaultActionType => typeof(EditGameRoomAction);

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

/// <summary>
/// Describes the round list, which is shown only as a child of game sessions and is not in the
/// folder.
/// </summary>
public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Game rounds list";

    public override MethodId LoadingMethodId => MethodIdCM.GET_GAME_ROUND_LIST;

    public override Type TargetObjectType => typeof(Reports.Games.Casino.History.RoundsList.BLGameRound);
    public override Type FilterReportType => typeof(BLGameRoundFilter);

    public override PermissionsInfo PermissionsInfo => new("Game rounds list");

    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameRoundHistoryAction);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new ViewDetailedCasinoGameRoundHistoryAction()
    };
}

/// <summary>
/// Describes game sessions, with the round list nested beneath them as a child report.
/// </summary>
public class GameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Casino game sessions";

    public override MethodId LoadingMethodId => MethodIdCM.GET_CASINO_GAME_SESSIONS;

    public override Type TargetObjectType => typeof(BLGameSessionForServer);

    public override Type FilterReportType => typeof(CasinoGameSessionReportFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino game sessions");

    /// <summary>
    /// A new child descriptor is created every time ReportTree is read.
    /// </summary>
    public override ICollection<ITreeConfigReportItem> ReportTree =>
        new ITreeConfigReportItem[] { new GameRoundDescriptor() };

    public override Type DefaultActionType => typeof(ViewDetailedCasinoGameSessionHistoryAction);

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new ViewDetailedCasinoGameSessionHistoryAction(),
        new ActionSeparator(),
        new ViewGameSessionStatisticsAction()
    };
}

/// <summary>
/// Describes the Jokerslot subgames, with edit, publish/disable and two preview actions.
/// </summary>
public class JokerslotSubgameDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Jokerslot subgames";

    public override MethodId LoadingMethodId => MethodIdCM.GET_JOKERSLOT_SUBGAMES_LIST;

    public override Type TargetObjectType => typeof(BLJokerslotSubgame);

    public override Type FilterReportType => typeof(BLJokerslotSubgameFilter);

    public override PermissionsInfo PermissionsInfo => new("Jokerslot subgames (Server Explorer)");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditJokerslotSubgameAction(),
        new ActionSeparator(),
        new PublishDisableJokerslotSubgameAction(),
        new ActionSeparator(),
        new PreviewJokerslotSubgameAction(),
        new ActionSeparator(),
        new PreviewJokerslotSubgamePageAction()
    };

    public override Type DefaultActionType => typeof(EditJokerslotSubgameAction);
}

/// <summary>
/// Describes the casino games list, with editing, reset and statistics for each game.
/// </summary>
public class SlotGameDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Games list";
    public override MethodId LoadingMethodId => MethodIdCM.GET_GAMES_LIST;

    public override Type TargetObjectType => typeof(BLSlotGame);
    public override Type FilterReportType => typeof(BLGamesListFilter);

    public override PermissionsInfo PermissionsInfo => new("Casino games list");

    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditGameParametersAction(),
        new ActionSeparator(),
        new ResetSlotGameAction(),
        new ActionSeparator(),
        new ViewGameStatisticsAction()
    };

    public override Type DefaultActionType => typeof(EditGameParametersAction);
}
