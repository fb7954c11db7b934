/*
 * Filter for the rummy tournament history report, built on the poker tournament history filter. It
 * inherits the paging and serialization support and overrides only the filter property names.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.TournamentsHistory
{
    /// <summary>
    /// Реализация бизнес-логики для объекта "Фильтр истории Турниров"
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLRummyTournamentHistoryFilter
         : BLTournamentHistoryFilter
    {
        protected BLRummyTournamentHistoryFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor for this [Serializable] type. No fields are added, so the
        /// base restores everything.
        /// </summary>
        protected BLRummyTournamentHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        /// <summary>
        /// Thirteen names. This is the Sit'n'Go filter sequence with TournamentSettingId in place
        /// of SitNGoSettingId and ScheduleType inserted before Statuses.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            { 
                "StartDateRange", "TournamentSettingId", "Caption", "Wallets", "GameType", "BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty",
                "Registered", "Players", "ScheduleType", "Statuses"
            };
        }

        protected BLRummyTournamentHistoryFilter() { }
    }
}
