/*
 * Declares the Jokerslot subgames report: BLJokerslotSubgame rows loaded through
 * GET_JOKERSLOT_SUBGAMES_LIST and narrowed by BLJokerslotSubgameFilter, with four actions and edit
 * as the default. Each property read returns new objects.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Jokerslot;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;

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

    /// <summary>
    /// Seven entries alternate action and ActionSeparator, so the four actions sit at indexes 0, 2,
    /// 4 and 6, and each separator stands alone between two of them.
    /// </summary>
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

    /// <summary>
    /// The same type as the first ActionTree entry, so the default is always one of the listed
    /// actions.
    /// </summary>
    public override Type DefaultActionType => typeof(EditJokerslotSubgameAction);
}
