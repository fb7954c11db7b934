/*
 * Registers the default game machine settings as a grid with a hidden filter:
 * GET_SLOT_MACHINE_SETTINGS loads BLGameMachineSettings rows from the DefaultGameMachineSettings
 * namespace. BLEmptyFilter fills the required filter type, and VisibleFilter hides it.
 * EditGameMachineSettingAction is the default action and the first menu entry, with
 * EnableDisableSettingAction after a separator.
 */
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


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the default machine settings, a single grid with a hidden filter; unlike the card
/// reports it does not set FullReloadByChangedObjects.
/// </summary>
public class GameMachineSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Default game machine settings";

    /// <summary>
    /// Hiding the filter fits BLEmptyFilter below, which gives the user nothing to set.
    /// </summary>
    public override bool VisibleFilter => false;

    public override MethodId LoadingMethodId => MethodIdCM.GET_SLOT_MACHINE_SETTINGS;

    /// <summary>
    /// Fully qualified through Reports.Games, so the BLGameMachineSettings type from
    /// DefaultGameMachineSettings is used whatever the other using directives import.
    /// </summary>
    public override Type TargetObjectType => typeof(Reports.Games.Casino.Settings.DefaultGameMachineSettings.BLGameMachineSettings);

    public override Type FilterReportType => typeof(BLEmptyFilter);

    public override PermissionsInfo PermissionsInfo => new("Default casino game machine settings");

    /// <summary>
    /// Points at the same type as the first ActionTree entry, so the default and the first menu
    /// item are the same action.
    /// </summary>
    public override Type DefaultActionType => typeof(EditGameMachineSettingAction);

    /// <summary>
    /// Returns a new array on every read, and the separator sets the edit action apart from
    /// enabling or disabling a setting.
    /// </summary>
    public override IList<ITreeConfigActionItem> ActionTree => new ITreeConfigActionItem[]
    {
        new EditGameMachineSettingAction(),
        new ActionSeparator(),
        new EnableDisableSettingAction()
    };
}
