/*
 * A row type for bonus money adjustments that takes all its data from BLPlayerBaseAdjustment and
 * only sets its own caption. Both constructors are protected, so code outside this class and its
 * subclasses can't create it with new.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	/// <summary>
	/// One row of the players' bonus money adjustment history.
	/// </summary>
	[ClassVersion("1.0")]
	internal class BLAccBonusAdjustments : BLPlayerBaseAdjustment
	{
		protected BLAccBonusAdjustments(TAdjustment adjustment, IServer server)
			: base(adjustment, server)
		{
		}

		protected BLAccBonusAdjustments()
		{
		}

		public override string GetCaption()
		{
			return "Bonus money adjustment";
		}
	}
}
