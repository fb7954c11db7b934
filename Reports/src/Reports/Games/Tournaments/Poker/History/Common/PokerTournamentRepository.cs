/*
 * Builds server calls for poker tournaments. Four methods return a MethodCallInfo, which holds a
 * method id, its arguments and the expected result type for a caller to run later.
 * RegisterTournamentPlayer is different: it starts its call at once and returns a task. Tournament
 * statuses are turned into server GUIDs by TournamentStatusEnumConverter before they are counted.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
    internal class PokerTournamentRepository : BaseRepository
    {
        public PokerTournamentRepository(IServer server) : base(server)
        {
        }

        public MethodCallInfo CountTournaments(IReadOnlyList<TournamentStatus> statuses)
        {
            // The converter is built from the status table in Constants.TournamentStatuses, so a
            // list such as [Running, Seating] becomes the GUIDs that table holds for Running and
            // Seating.
            IReadOnlyList<BLBaseGUID> idsList = new TournamentStatusEnumConverter(Constants.TournamentStatuses).CreateIdsList(statuses);

            return new MethodCallInfo(MethodIdCM.COUNT_TOURNAMENTS_BY_STATUS, new object[] { TLConverter.PrepareGuidArray(idsList) }, typeof(BLTourneyCounts));
        }

        public MethodCallInfo ContinueAllTournaments()
        {
            // Continue-all takes no arguments, hence the empty argument array. Like the count and
            // pause-all calls, it expects BLTourneyCounts back.
            return new MethodCallInfo(MethodIdCM.CONTINUE_ALL_TOURNAMENTS, new object[0], typeof(BLTourneyCounts));
        }

        public MethodCallInfo PauseAllTournaments(string comment)
        {
            return new MethodCallInfo(MethodIdCM.PAUSE_ALL_TOURNAMENTS, new object[] { comment }, typeof(BLTourneyCounts));
        }

        public MethodCallInfo GetPokerTournamentRegistrationInfo(BLBaseGUID tournamentId)
        {
            return new MethodCallInfo(
                MethodIdCM.GET_POKER_TOURNAMENT_REGISTRATION_INFO,
                new object[] { tournamentId, null }, typeof(BLPokerTournamentRegistrationInfo));
        }

        public Task<AsyncCallEventArgs> RegisterTournamentPlayer(
            BLBaseGUID tournamentId,
            BLBaseGUID playerId,
            BLBaseGUID registrationType,
            decimal? ticketStartingStack,
            Type type)
        {
            var registerTournamentPlayerArgs = new RegisterTournamentPlayerArgs(
                playerId,
                registrationType,
                ticketStartingStack,
                tournamentId,
                null);

            // Unlike the methods above, this call is started right away with AsyncCallTask on the
            // repository's server. It lists two result types: the one the caller passed in and
            // BLLogicError.
            return SimplifiedServiceCall.AsyncCallTask(
                MethodIdCM.REGISTER_TOURNAMENT_PLAYER,
                server,
                new object[] { registerTournamentPlayerArgs.CreateTransport() },
                new[] { type, typeof(BLLogicError) }
                );
        }
    }
}
