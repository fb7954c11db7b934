/*
 * Holds the bonuses, target status and release amount for a locked-bonus status change, and
 * CreateTransport turns them into the transport object.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards
{
	internal class BLChangeLockedBonusStatusArgs : ITransportable<TChangeLockedBonusStatusArgs>
	{
		private readonly ICollection<BLBaseGUID> bonusesGuids;
		private readonly BLBaseGUID status;
		private readonly decimal releaseAmount;

		/// <summary>
		/// When the caller omits releaseAmount, zero is stored and still sent.
		/// </summary>
		public BLChangeLockedBonusStatusArgs(ICollection<BLBaseGUID> bonusesGuids, BLBaseGUID status, decimal releaseAmount = 0)
		{
			this.bonusesGuids = bonusesGuids;
			this.status = status;
			this.releaseAmount = releaseAmount;
		}

		public TChangeLockedBonusStatusArgs CreateTransport()
		{
			// Values are converted only here, so the collection's contents are read when the
			// transport is built.
			return new TChangeLockedBonusStatusArgs
				{
					bonusesGuids = TLConverter.PrepareGUIDArray(bonusesGuids),
					status = TLConverter.PrepareGuid(status),
					releaseAmount = TLConverter.PrepareDecimal(releaseAmount)
				};
		}
	}
}
