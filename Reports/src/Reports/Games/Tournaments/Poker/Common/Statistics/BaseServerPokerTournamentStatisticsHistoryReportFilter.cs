/*
 * Adds player logins and nicknames, typed in or uploaded as a list, to the shared tournament
 * statistics criteria, for subclasses to send along with them. Both are held as upload filter data
 * marked for history gamer queries, so it is the server that finds the players behind them. Unlike
 * the sibling filters this class has no parameterless constructor.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    /// <summary>
    /// Tournament statistics history filter whose players the server finds from typed or uploaded
    /// logins and nicknames; subclasses send them with the shared criteria.
    /// </summary>
    [Serializable]
    internal abstract class BaseServerPokerTournamentStatisticsHistoryReportFilter : BasePokerTournamentStatisticsCommonReportFilter
    {
        /// <summary>
        /// Marked with the history gamer login query type.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerLogin)]
        private UploadFilterData<string> playerLogin;

        /// <summary>
        /// Marked with the history gamer nickname query type.
        /// </summary>
        [QueryFilterSelector(QueryFilterTypeKey.HistoryGamerNickname)]
        private UploadFilterData<string> playerNickname;

        protected BaseServerPokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
        {
        }

        protected BaseServerPokerTournamentStatisticsHistoryReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Player")]
        [EditMaskString(EditMaskKeys.Text | EditMaskKeys.Ignore | EditMaskKeys.Paste | EditMaskKeys.File)]
        [UploadFilterDataText("logins")]
        public UploadFilterData<string> PlayerLogin
        {
            get => playerLogin;
            set => playerLogin = value;
        }

        [FilterCategory]
        [DisplayText("Nickname")]
        [EditMaskString(EditMaskKeys.Text | EditMaskKeys.Ignore | EditMaskKeys.Paste | EditMaskKeys.File)]
        [UploadFilterDataText("nicknames")]
        public UploadFilterData<string> PlayerNickname
        {
            get => playerNickname;
            set => playerNickname = value;
        }
    }
}
