/*
 * Supplies the tournament run search with its server method, its filter and its row type, leaving
 * the call, wallet filtering and counting to TournamentSearchService. Unlike the setting search,
 * statuses are given as TournamentStatus values and are turned into the server's status ids each
 * time a filter is built.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament
{
    /// <summary>
    /// Finds tournament runs of the given statuses and kinds by their caption.
    /// </summary>
    internal class FindTournamentService : TournamentSearchService<BLFoundTournament, FoundTournamentRow>
    {
        private readonly IReadOnlyList<TournamentStatus> statuses;
        private readonly IReadOnlyList<BLBaseGUID> tourneyTypes;

        public FindTournamentService(IReadOnlyList<TournamentStatus> statuses, IReadOnlyList<BLBaseGUID> tourneyTypes,
            WalletAttributes walletAttributes, IServer server)
            : base(walletAttributes, server)
        {
            this.statuses = statuses;
            this.tourneyTypes = tourneyTypes;
        }

        protected override MethodId MethodId => MethodIdCM.FIND_ALL_TOURNAMENTS;

        protected override object CreateFilter(string mask)
        {
            // The converter is rebuilt from the session's current status constants on every
            // search.
            var converter = new TournamentStatusEnumConverter(SessionDataCache.Instance[Server].Constants.TournamentStatuses);
            return new TFindTournamentsFilter
            {
                caption = mask,
                statuses = statuses == null ? null : TLConverter.PrepareGuidArray(converter.CreateIdsList(statuses)),
                tourneyTypes = tourneyTypes == null ? null : TLConverter.PrepareGuidArray(tourneyTypes)
            };
        }

        protected override FoundTournamentRow CreateRow(BLFoundTournament found)
        {
            return new FoundTournamentRow(found);
        }
    }
}
