/*
 * Report row for one agent balance adjustment, built from a TAgentAdjustment transport. The base
 * class takes the common adjustment fields. This class adds the face name and the agent, which
 * TLConverter resolves for the given server. The agent is shown as a link button to the agent
 * explorer, and its guid also serves as the INewContextObject context id.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	[ClassVersion("1.3")]
	class BLAgentBalanceAdjustment : BLBaseAdjustment, INewContextObject
	{
		private readonly string face;
		private readonly BLAgentInfo agentInfo;

		#region Constructors

		protected BLAgentBalanceAdjustment()
		{
		}

		protected BLAgentBalanceAdjustment(TAgentAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
			agentInfo = TLConverter.GetAgentInfo(adjustment.agent, server);
			face = adjustment.face;
		}

		#endregion

		#region Properties

		[CommonCategory]
		[DisplayText("Face")]
		public string Face
		{
			get { return face; }
		}

		[CommonCategory]
		[DisplayText("Agent")]
		[ShowLinkButton]
		public AgentExplorerLink Agent
		{
			get
			{
				// Returns null when the agent could not be resolved, or when the parameterless
				// constructor left it unset, so no link is built.
				if (agentInfo == null)
				{
					return null;
				}
				return new AgentExplorerLink(agentInfo);
			}
		}

		#endregion

		#region Public members

		public BLGUID ContextId
		{
			// Unlike Agent, this reads agentInfo without a null check, so it expects an agent that
			// was resolved at construction.
			get { return agentInfo.Guid; }
		}

		public override string GetCaption()
		{
			return "Balance Adjustment";
		}

		public override string[] GetOrderProperties()
		{
			return new[] { "Face", "Date", "Initiator", "Agent", "Amount", "Comment" };
		}

		#endregion
    }
}
