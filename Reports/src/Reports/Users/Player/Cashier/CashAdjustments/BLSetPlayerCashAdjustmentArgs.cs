/*
 * Holds the amount, comment and player ids for a cash adjustment. It implements ITransportable so
 * it can be turned into TSetPlayerCashAdjustmentArgs for the server call.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
	internal class BLSetPlayerCashAdjustmentArgs : ITransportable<TSetPlayerCashAdjustmentArgs>
	{
		private readonly Money adjustment;

		private readonly string comment;

		private readonly IReadOnlyList<BLBaseGUID> playerGuids;

		public BLSetPlayerCashAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
		{
			this.adjustment = adjustment;
			this.comment = comment;
			this.playerGuids = playerGuids;
		}

		/// <summary>
		/// The amount is passed as a nullable Money to PrepareMoney. The player ids are converted
		/// to a GUID array and the comment is copied unchanged.
		/// </summary>
		public TSetPlayerCashAdjustmentArgs CreateTransport()
		{
			return new TSetPlayerCashAdjustmentArgs
			{
				adjustment = TLConverter.PrepareMoney((Money?)adjustment),
				comment = comment,
				playerGuids = TLConverter.PrepareGuidArray(playerGuids)
			};
		}
	}
}
