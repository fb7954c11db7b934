/*
 * Describes the Referred players report that the Agent Explorer lists in its Referring folder: the
 * server method it loads with, the row and filter types, the permission name and the actions on
 * its rows. Every member is an expression-bodied property, so each read of PermissionsInfo or
 * ActionTree builds a new object.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The players that the explorer's agent refers, with the transfer to or from one and the deactivation of the link to one.
	/// </summary>
	public class AgentReferredPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Referred players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_REVENUE_FROM_PLAYERS;
		public override Type TargetObjectType => typeof(BLAgentReferredPlayer);
		public override Type FilterReportType => typeof(BLAgentReferredPlayersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent referred players (Agent Explorer)");

		/// <summary>
		/// The transfer action comes before the link deactivation in the returned array.
		/// </summary>
		public override IList<ITreeConfigActionItem> ActionTree =>
			new ITreeConfigActionItem[] { new CreateTransferBetweenAgentAndPlayerAction(), new DeactivateAgentRefferedPlayerAction() };
	}
}
