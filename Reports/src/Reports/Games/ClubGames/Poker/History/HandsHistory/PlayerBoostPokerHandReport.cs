/*
 * Boost poker hand row for a player, inheriting all data from BLPlayerPokerHand and adding only a
 * column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory {
    [ClassVersion("1.0")]
    internal class PlayerBoostPokerHandReport : BLPlayerPokerHand {
        protected PlayerBoostPokerHandReport(
           TPlayerHistoryHand playerHistoryHand,
           IServer server)
            : base(playerHistoryHand, server) {
        }

        protected PlayerBoostPokerHandReport() {
        }
        /// <summary>
        /// Returns property names in display order, grouped by blank lines into hand details, board
        /// and position, stack and cards, bet and win, and fees. The names are plain strings, so
        /// renaming a property is not checked by the compiler.
        /// </summary>
        public override string[] GetOrderProperties() {
            return  new string[] {
                "StartDate", "FinishDate", "PlayerLoginLink",
                "PlayerNickname", "GameCaption", "Stakes", "TableName", "Currency", "Seats", "Attributes",
                "IconHandNumber", "Players", "Pot",

                "BoardCards", "PlayerPosition",

                "InitialStack", "Net", "PocketCards", "CombinationCards",

                "Bet", "Win","AllInCashout",

                "PlayerRake", "JackpotFee", "CompPoints",
            };
        }
    }
}
