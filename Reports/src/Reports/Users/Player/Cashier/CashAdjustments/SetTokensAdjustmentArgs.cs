/*
 * Holds the amount, comment and player ids for a tokens adjustment and turns them into
 * TSetTokensAdjustmentArgs for the server call.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	public class SetTokensAdjustmentArgs
	{
		private readonly Money adjustment;

		private readonly string comment;

		private readonly IReadOnlyList<BLBaseGUID> playerIds;

		/// <summary>
		/// The constructor takes the player ids before the comment. This is the reverse of the cash
		/// and bonus argument classes, so callers must mind the order.
		/// </summary>
		public SetTokensAdjustmentArgs(Money adjustment, IReadOnlyList<BLBaseGUID> playerIds, string comment)
		{
			this.adjustment = adjustment;
			this.comment = comment;
			this.playerIds = playerIds;
		}

		/// <summary>
		/// The amount is converted as a nullable Money. The ids are sent as a GUID array under the
		/// transport name playerGuids.
		/// </summary>
		public TSetTokensAdjustmentArgs CreateTransport()
		{
			return new TSetTokensAdjustmentArgs
			{
				adjustment = TLConverter.PrepareMoney((Money?)adjustment),
				comment = comment,
				playerGuids = TLConverter.PrepareGuidArray(playerIds)
			};
		}
	}
}
