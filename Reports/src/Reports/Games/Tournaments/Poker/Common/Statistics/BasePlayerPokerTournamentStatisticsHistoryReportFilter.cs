using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    /// <summary>
    /// Tournament statistics history filter of a fixed set of players, given in Ids by the row
    /// that opens it; subclasses send them with the shared criteria.
    /// </summary>
    [Serializable]
    internal abstract class BasePlayerPokerTournamentStatisticsHistoryReportFilter : BasePokerTournamentStatisticsCommonReportFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList playerIds;

        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
        {
        }

        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter()
        {
        }

        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }
    }
}
