/*
 * Filter for the per-player rummy tournament history. It derives from the same
 * BLTournamentHistoryFilter as the tournament-level filter and returns the same thirteen filter
 * names. The two differ only in their type.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.TournamentsHistory
{
    /// <summary>
    /// Реализация бизнес-логики для объекта "Фильтр истории Турниров для игроков"
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLRummyTournamentPlayerHistoryFilter
         : BLTournamentHistoryFilter
    {
        protected BLRummyTournamentPlayerHistoryFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor for this [Serializable] type. It forwards to the base, since
        /// this class adds no fields.
        /// </summary>
        protected BLRummyTournamentPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }
        /// <summary>
        /// Same thirteen names, in the same order, as the tournament-level rummy history filter.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            { 
                "StartDateRange", "TournamentSettingId", "Caption", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty",
                "Registered", "Players", "ScheduleType", "Statuses"            
            };
        }

        protected BLRummyTournamentPlayerHistoryFilter() { }
    }
}
