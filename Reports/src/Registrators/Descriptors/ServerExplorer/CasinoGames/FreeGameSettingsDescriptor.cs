/*
 * The settings of casino games played for free money are loaded by the free game settings method
 * and shown as one card with no visible filter. EditFreeGameSettings edits them and is also the
 * default action.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

public class FreeGameSettingsDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Free money games";

    public override bool VisibleFilter => false;

    public override bool IsShowAsCard => true;

    public override MethodId LoadingMethodId => MethodIdCM.GET_FREE_GAME_SETTINGS;

    /// <summary>
    /// The FreeGames namespace is not imported, so its types are named by the partial path
    /// Reports.Games.Casino.Settings.FreeGames. That path resolves from the enclosing namespace to
    /// Com.Torsatra.ServiceManager.Reports.Reports.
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
