/*
 * Registers the agent-to-player transfers report: GET_AGENT_TO_PLAYER_TRANSFERS loads
 * BLTransfersToPlayer rows filtered by BLTransfersToPlayerFilter under the "Transfers from agents
 * to players (Server Explorer)" permission, and no actions are declared.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using BLTransfersToPlayer = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayer;
using BLTransfersToPlayerFilter = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers.BLTransfersToPlayerFilter;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

/// <summary>
/// Describes a report of agent-to-player transfers that is view-only, like the agent-to-agent
/// report.
/// </summary>
public class TransfersToPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transfers to players";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_PLAYER_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToPlayer);

    public override Type FilterReportType => typeof(BLTransfersToPlayerFilter);

    /// <summary>
    /// The permission key's wording differs from the title.
    /// </summary>
    public override PermissionsInfo PermissionsInfo =>
        new PermissionsInfo("Transfers from agents to players (Server Explorer)");
}
