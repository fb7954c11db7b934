/*
 * Holds the arguments for a compulsory cashout of a player and turns them into the transport
 * object for that call. Values are kept as the constructor receives them and are mapped through
 * the shared converter helpers only when CreateTransport runs.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
	internal class BLSetPlayerCompulsoryCashoutArgs : ITransportable<TSetPlayerCompulsoryCashoutArgs>
	{
		private readonly Money amount;
		private readonly string comment;
		private readonly ICollection<BLPlayerCashoutMean> means;
		private readonly ICollection<BLDepositForCashout> deposits;
		private readonly BLBaseGUID playerId;
		private readonly string commentToUser;

		public BLSetPlayerCompulsoryCashoutArgs(Money amount, string comment, ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits, BLBaseGUID playerId, string commentToUser)
		{
			this.amount = amount;
			this.comment = comment;
			this.means = means;
			this.deposits = deposits;
			this.playerId = playerId;
			this.commentToUser = commentToUser;
		}

		/// <summary>
		/// Unlike the approve arguments, this carries the amount and the player id itself rather
		/// than a request object. The id is prepared as a GUID, and the two collections become
		/// transport arrays.
		/// </summary>
		public TSetPlayerCompulsoryCashoutArgs CreateTransport()
		{
			return new TSetPlayerCompulsoryCashoutArgs
			{
				amount = TLConverter.PrepareMoney(this.amount),
				comment = TLConverter.PrepareString(this.comment),
				means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(this.means),
				deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(this.deposits),
				playerId = TLConverter.PrepareGuid(this.playerId),
				commentToUser = TLConverter.PrepareString(this.commentToUser)
			};
		}
	}
}
