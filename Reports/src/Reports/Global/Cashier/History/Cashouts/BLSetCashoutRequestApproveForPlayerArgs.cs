/*
 * Holds the values needed to approve a player's pending cashout request and turns them into the
 * transport object sent with the approve call. The constructor stores every value unchanged.
 * CreateTransport maps each field through the shared converter helpers, turning the means and
 * deposit collections into transport arrays and the request into its own transport form.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Cashouts;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
	internal class BLSetCashoutRequestApproveForPlayerArgs : ITransportable<TSetCashoutRequestApproveForPlayerArgs>
	{
		private readonly string comment;
		private readonly ICollection<BLPlayerCashoutMean> means;
		private readonly ICollection<BLDepositForCashout> deposits;
		private readonly BLNewPlayerCashoutRequest request;
		private readonly Money rolledBack;
		private readonly Money tax;
		private readonly string commentToUser;

		public BLSetCashoutRequestApproveForPlayerArgs(string comment, ICollection<BLPlayerCashoutMean> means, ICollection<BLDepositForCashout> deposits, BLNewPlayerCashoutRequest request, Money rolledBack, Money tax, string commentToUser)
		{
			this.comment = comment;
			this.means = means;
			this.deposits = deposits;
			this.request = request;
			this.rolledBack = rolledBack;
			this.tax = tax;
			this.commentToUser = commentToUser;
		}

		/// <summary>
		/// Builds a new transport object on each call. The request is dereferenced directly, so it
		/// must not be null; the other fields go through the converter helpers.
		/// </summary>
		public TSetCashoutRequestApproveForPlayerArgs CreateTransport()
		{
			return new TSetCashoutRequestApproveForPlayerArgs
			{
				comment = TLConverter.PrepareString(this.comment),
				commentToUser = TLConverter.PrepareString(this.commentToUser),
				means = TLConverter.PrepareBizObjectListToTransportArray<TCashoutMean, BLPlayerCashoutMean>(this.means),
				deposits = TLConverter.PrepareBizObjectListToTransportArray<TDepositForCashout, BLDepositForCashout>(this.deposits),
				request = this.request.CreateTransport(),
				rolledBack = TLConverter.PrepareMoney(this.rolledBack),
				tax = TLConverter.PrepareMoney(this.tax)
			};
		}
	}
}
