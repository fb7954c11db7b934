/*
 * The transfers of money from agents to agents across the server are loaded by the agent-to-agent
 * transfers method into BLTransfersToAgent rows. They are filtered by BLTransfersToAgentFilter,
 * and the descriptor declares no action tree of its own.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToAgents;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;

public class TransfersToAgentDescriptor : ReportDescriptor, ITreeConfigReportItem
{
    public override string Title => "Transfers to agents";

    public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_TO_AGENT_TRANSFERS;

    public override Type TargetObjectType => typeof(BLTransfersToAgent);

    public override Type FilterReportType => typeof(BLTransfersToAgentFilter);

    /// <summary>
    /// The permission names both ends of the transfer, agents to agents, while the title names only
    /// the receiving side.
    /// </summary>
    public override PermissionsInfo PermissionsInfo => new("Transfers from agents to agents (Server Explorer)");
}
