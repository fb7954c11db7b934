/*
 * Provides the rummy Sit'n'Go history object by reusing the poker Sit'n'Go history logic, with the
 * same transport type and server access. It replaces only the caption and the list of property
 * names; everything else comes from the base.
 */
using Com.Torsatra.ServiceManager.BizLogic;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.Sit_n_GoHistory
{
    /// <summary>
    /// Реализация бизнес-логики для объекта "История Турниров"
    /// </summary>
    [ClassVersion("1.12")]
    internal class BLRummySitNGoHistory
         : BLSitNGoHistory
    {
        /// <summary>
        /// Hands the transport record and server to the base unchanged. This class keeps no state
        /// of its own.
        /// </summary>
        protected BLRummySitNGoHistory(TPokerTournamentHistory transport, IServer server)
            : base(transport, server)
        { }

        /// <summary>
        /// Ten property names in a fixed sequence. A new array is built on every call, so a caller
        /// can change the one it gets without affecting later calls.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                "SitNGoSettingId", "CreationDate", "NameLink",
                "CurrencyCode", "Game",
                "BuyInCostDetails", "TotalPlayers", "TotalEntries", "Seats", "StatusName"
            };
        }
        public override string GetCaption() { return "Rummy Sit'n'Go History"; }

        protected BLRummySitNGoHistory() { }
    }
}
