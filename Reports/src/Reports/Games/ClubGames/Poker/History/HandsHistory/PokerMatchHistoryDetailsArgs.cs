/*
 * Carries a match number, table id and tournament id and turns them into the transport filter that
 * requests poker match history details.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class PokerMatchHistoryDetailsArgs : ITransportable<TPokerMatchHistoryDetailsFilter> {
        private readonly long matchNumber;
        private readonly BLBaseGUID tableId;
        private readonly BLBaseGUID tournamentId;

        public PokerMatchHistoryDetailsArgs(long matchNumber, BLBaseGUID tableId, BLBaseGUID tournamentId) {
            this.matchNumber = matchNumber;
            this.tableId = tableId;
            this.tournamentId = tournamentId;
        }

        /// <summary>
        /// Builds a new filter on each call from the readonly fields, passing both ids through
        /// TLConverter.PrepareGuid, so repeated calls give equal filters.
        /// </summary>
        public TPokerMatchHistoryDetailsFilter CreateTransport() {

            return new TPokerMatchHistoryDetailsFilter {
                matchNumber = matchNumber,
                tableId = TLConverter.PrepareGuid(tableId),
                tournamentId = TLConverter.PrepareGuid(tournamentId),
            };
        }
    }
}
