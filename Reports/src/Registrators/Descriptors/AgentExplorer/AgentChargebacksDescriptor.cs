/*
 * Registers the agent explorer's report of chargebacks for the players the agent refers, loading
 * BLAgentChargebackForReferredPlayer rows through GET_AGENT_CHARGEBACKS_FOR_REFERRED_PLAYERS with
 * the matching filter type; it declares no actions and no child reports.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Chargebacks;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.AgentExplorer
{
	/// <summary>
	/// The chargebacks of the players that the explorer's agent refers.
	/// </summary>
	public class AgentChargebacksDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title => "Chargebacks of referred players";
		public override MethodId LoadingMethodId => MethodIdCM.GET_AGENT_CHARGEBACKS_FOR_REFERRED_PLAYERS;
		/// <summary>
		/// The row type and the filter type both carry the referred-player suffix, so they must be
		/// changed together with the loading method.
		/// </summary>
		public override Type TargetObjectType => typeof(BLAgentChargebackForReferredPlayer);
		public override Type FilterReportType => typeof(BLAgentChargebackForReferredPlayersFilter);
		public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Agent chargebacks of referred players (Agent Explorer)");
	}
}
