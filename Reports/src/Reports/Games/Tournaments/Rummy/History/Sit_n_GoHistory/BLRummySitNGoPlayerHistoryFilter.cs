/*
 * Filter for the per-player rummy Sit'n'Go history. It derives from the same BLSitNGoHistoryFilter
 * as the tournament-level filter and returns the same twelve names. The two filter types therefore
 * differ only in their type and in the visibility of their parameterless constructor.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.Reports.Properties;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.Sit_n_GoHistory
{
    /// <summary>
    /// Реализация бизнес-логики для объекта "Фильтр истории SitNGo для игроков"
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLRummySitNGoPlayerHistoryFilter
         : BLSitNGoHistoryFilter
    {
        protected BLRummySitNGoPlayerHistoryFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor for this [Serializable] type. All restoring is delegated to
        /// the base because this class adds no fields.
        /// </summary>
        protected BLRummySitNGoPlayerHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }
        public override string[] GetOrderProperties()
        {
            return new string[]
            { 
                "StartDateRange", "SitNGoSettingId", "Caption", "Wallets", "GameType","BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty",
                "Registered", "Players", "Statuses"
            };
        }

        /// <summary>
        /// Unlike the other constructors here, this parameterless one is public, so any code can
        /// create the filter with new.
        /// </summary>
        public BLRummySitNGoPlayerHistoryFilter() { }
    }
}
