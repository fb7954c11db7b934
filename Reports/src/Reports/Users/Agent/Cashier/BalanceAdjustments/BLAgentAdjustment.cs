/*
 * Report row for agent adjustments. It inherits from BLAgentBalanceAdjustment all conversion of a
 * TAgentAdjustment and all properties, and changes only the caption. Both constructors pass
 * straight through to the base class.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.BalanceAdjustments
{
	[ClassVersion("1.5")]
	class BLAgentAdjustment : BLAgentBalanceAdjustment
	{
		#region Constructors

		protected BLAgentAdjustment()
		{
		}

		protected BLAgentAdjustment(TAgentAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
		}

		#endregion

		#region Public members

		public override string GetCaption()
		{
			return "Agent Adjustment";
		}

		public override string[] GetOrderProperties()
		{
			// Same column order as the base class, so both row types lay out their properties
			// alike.
			return new[] { "Face", "Date", "Initiator", "Agent", "Amount", "Comment" };
		}

		#endregion
    }
}
