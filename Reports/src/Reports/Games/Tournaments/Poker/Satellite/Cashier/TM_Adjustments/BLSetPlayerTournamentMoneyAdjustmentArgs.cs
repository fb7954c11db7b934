/*
 * Carries the amount, comment and target player GUIDs of a tournament money adjustment, and
 * converts them into the transport arguments sent to the server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using TLразд_CONVERT = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments
{
	internal class BLSetPlayerTournamentMoneyAdjustmentArgs : ITransportable<TAdjustTournamentMoneyArgs>
	{
		private readonly Money amount;
		private readonly string comment;

		private readonly IReadOnlyList<BLBaseGUID> playerGuids;

		public BLSetPlayerTournamentMoneyAdjustmentArgs(Money amount, string comment, IReadOnlyList<BLBaseGUID> playerGuids)
		{
			this.amount = amount;
			this.comment = comment;
			this.playerGuids = playerGuids;
		}

		/// <summary>
		/// Builds a new transport on each call. Money and the GUID list go through the converter,
		/// while the comment is passed as is.
		/// </summary>
		public TAdjustTournamentMoneyArgs CreateTransport()
		{
			return new TAdjustTournamentMoneyArgs
			{
				amount = TLразд_CONVERT.PrepareMoney(this.amount),
				comment = this.comment,
				playerGuids = TLразд_CONVERT.PrepareGuidArray(this.playerGuids),
			};
		}
	}
}
