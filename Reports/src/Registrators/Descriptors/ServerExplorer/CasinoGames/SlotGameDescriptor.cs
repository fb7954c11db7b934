/*
 * Declares the casino games list report: BLSlotGame rows loaded through GET_GAMES_LIST and
 * narrowed by BLGamesListFilter, with edit, reset and statistics actions and edit as the default.
 * Each read of a property builds its values anew.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

/// <summary>
/// Describes the casino games list, with editing, reset and statistics for each game.
/// </summary>
public class SlotGameDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Games list";
    public override MethodId LoadingMethodId => MethodIdCM.GET_GAMES_LIST;

    public override Type TargetObjectType => typeof(BLSlotGame);
    public override Type FilterReportType => typeof(BLGamesListFilter);

    /// <summary>
    /// The permission name differs from the Title text "Games list", so the two cannot be matched
    /// by string.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Casino games list");

    /// <summary>
    /// Five entries, with the three actions at indexes 0, 2 and 4 and two ActionSeparator entries
    /// keeping reset apart from its neighbours.
    /// </summary>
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
