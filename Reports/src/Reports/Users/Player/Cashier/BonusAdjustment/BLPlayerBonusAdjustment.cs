/*
 * A row type for one player's bonus money adjustment that takes everything from
 * BLPlayerBaseAdjustment and only sets its caption. Both constructors are protected, so outside
 * code can't create it with new.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	/// <summary>
	/// One bonus money adjustment of the player the explorer is open for.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLPlayerBonusAdjustment : BLPlayerBaseAdjustment
	{
		protected BLPlayerBonusAdjustment(TAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
		}

		protected BLPlayerBonusAdjustment()
		{
		}

		public override string GetCaption()
		{
			return "Player bonus money adjustment";
		}
	}
}
