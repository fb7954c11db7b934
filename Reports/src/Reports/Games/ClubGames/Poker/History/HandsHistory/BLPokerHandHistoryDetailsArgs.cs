/*
 * Holds a table id, an optional tournament id and a hand number, and turns them into the transport
 * filter for one hand's history details. The two-argument constructor leaves tournamentId null.
 * CreateTransport passes both ids through PrepareGuid and copies the hand number as it is.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
	internal class BLPokerHandHistoryDetailsArgs : ITransportable<TPokerHandHistoryDetailsFilter>
	{
		private readonly long? handNumber;
		private readonly BLBaseGUID tableId;
		private readonly BLBaseGUID tournamentId;

		/// <summary>
		/// store hand number not exist, don't need return extra tournamentId.
		/// </summary>
		public BLPokerHandHistoryDetailsArgs(BLBaseGUID tableId, long? handNumber)
		{
			this.handNumber = handNumber;
			this.tableId = tableId;
		}

		/// <summary>
		/// store hand number exist, need return extra tournamentId.
		/// </summary>
		public BLPokerHandHistoryDetailsArgs(BLBaseGUID tableId, BLBaseGUID tournamentId, long? handNumber)
		{
			this.tableId = tableId;
			this.tournamentId = tournamentId;
			this.handNumber = handNumber;
		}

		public TPokerHandHistoryDetailsFilter CreateTransport()
		{
			return new TPokerHandHistoryDetailsFilter
			{
				tableId = tableId.PrepareGuid(),
				tournamentId = tournamentId.PrepareGuid(),
				handNumber = handNumber
			};
		}
	}
}
