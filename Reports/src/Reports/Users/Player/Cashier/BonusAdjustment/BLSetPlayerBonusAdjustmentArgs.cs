/*
 * Holds the amount, comment and player ids for a bonus-money adjustment. CreateTransport turns
 * them into the transport-layer arguments that are sent to the server.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
	/// <summary>
	/// The fields are set once in the constructor. The player list is kept as the given reference,
	/// not a snapshot.
	/// </summary>
	internal class BLSetPlayerBonusAdjustmentArgs
	{
		private readonly Money adjustment;

		private readonly IReadOnlyList<BLBaseGUID> playerGuids;

		private readonly string comment;

		public BLSetPlayerBonusAdjustmentArgs(Money adjustment, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
		{
			this.adjustment = adjustment;
			this.playerGuids = playerGuids;
			this.comment = comment;
		}

		/// <summary>
		/// Converts the amount and the player ids through TLConverter. The comment is passed
		/// through as is.
		/// </summary>
		public TSetPlayerBonusAdjustmentArgs CreateTransport()
		{
			return new TSetPlayerBonusAdjustmentArgs
			{
				adjustment = TLConverter.PrepareMoney(adjustment),
				playerGuids = TLConverter.PrepareGuidArray(playerGuids),
				comment = comment
			};
		}
	}
}
