/*
 * Holds one page of loaded hands together with the offset it starts at and the result count
 * reported alongside it; all three values are fixed at construction.
 */
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    internal class HistoryHandsPage {
        public HistoryHandsPage(IReadOnlyList<HistoryHand> hands, long offset, long resultCount) {
            Hands = hands;
            Offset = offset;
            ResultCount = resultCount;
        }

        public IReadOnlyList<HistoryHand> Hands { get; }

        public long Offset { get; }

        public long ResultCount { get; }
    }
}
