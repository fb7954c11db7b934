/*
 * Base for the actions that turn the link between the explorer's agent and a referred player on or
 * off. Subclasses pass the direction. CheckState allows the action only when the link is in the
 * opposite state. Execute sends the status change for the referral, the agent and the player, with
 * the agent taken from the controller's root object.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
	/// <summary>
	/// Turns the link between the explorer's agent and the selected referred player on or off.
	/// </summary>
	internal abstract class AgentRefferedPlayerActivityAction : BaseRefferingAction
	{
		protected AgentRefferedPlayerActivityAction(bool activateLink)
			: base(activateLink)
		{
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			var player = (BLAgentReferredPlayer)selectedObject;
			BLReferredStatusType statuses = SessionDataCache.Instance[player.Server].Constants.ReferredStatusType;
			// Activation applies only to a Disabled link, and deactivation only to an Enabled one.
			// Any other status disables the action.
			return (IsActivateLink ? statuses.Disabled : statuses.Enabled).Equals(player.LinkStatus);
		}

		protected override void Execute(BLBase selectedObject, IController controller)
		{
			// The root object must be a BLAgentSummaryInfo, or the cast throws.
			BLAgentInfo agent = ((BLAgentSummaryInfo)controller.GetRootObject()).AgentInfo;
			var player = (BLAgentReferredPlayer)selectedObject;
			// Started asynchronously and not awaited. Nothing here reads its result.
			new CasinoServiceMethodCall(MethodIdCM.SET_LINK_STATUS_BETWEEN_AGENT_AND_PLAYER,
				new object[] { player.Guid, agent.Guid, player.Player.Guid, IsActivateLink }, agent.Server).StartAsync();
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Only the overload that takes a controller does the work.
			throw new NotSupportedException();
		}
	}
}
