/*
 * Filter for the rummy Sit'n'Go history report, built on the poker Sit'n'Go history filter. It
 * keeps the base's paging and serialization support and replaces only the list of filter property
 * names.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.History.Sit_n_GoHistory
{
    /// <summary>
    /// Реализация бизнес-логики для объекта "Фильтр истории SitNGo"
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.8")]
    internal class BLRummySitNGoHistoryFilter
         : BLSitNGoHistoryFilter
    {
        protected BLRummySitNGoHistoryFilter(IServer server) : base(server) { }
        /// <summary>
        /// Deserialization constructor that .NET serialization calls for this [Serializable] type.
        /// No fields are added here, so restoring state is left entirely to the base.
        /// </summary>
        protected BLRummySitNGoHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        /// <summary>
        /// Twelve filter property names, returned as a new array on each call.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            { 
                "StartDateRange", "SitNGoSettingId", "Caption", "Wallets", "GameType","BuyInCost", "BuyInPrizeFee", "BuyInFee", "KnockoutBounty",
                "Registered", "Players", "Statuses"
            };
        }

        protected BLRummySitNGoHistoryFilter() { }
    }
}
