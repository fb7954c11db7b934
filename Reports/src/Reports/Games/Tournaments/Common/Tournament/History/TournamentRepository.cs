using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History
{
    /// <summary>
    /// The server calls on tournament runs of any kind.
    /// </summary>
    internal class TournamentRepository : BaseRepository
    {
        public TournamentRepository(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Sets the password a player needs to register for the run; the summaries of the run are
        /// reloaded with the answer.
        /// </summary>
        public Task<AsyncCallEventArgs> SetTournamentPassword(BLSetTournamentPasswordArgs args)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_TOURNAMENT_PASSWORD, server, new object[] { args.CreateTransport() }, typeof(BLTournamentInfo));
        }

        /// <summary>
        /// Cancels the runs; the reports that show them as the given types reload.
        /// </summary>
        public Task<AsyncCallEventArgs> CancelTournament(BLCancelTournamentArgs args, IReadOnlyList<Type> shownAs)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CANCEL_TOURNAMENT, server, new object[] { args.CreateTransport() }, shownAs);
        }

        /// <summary>
        /// Enables the setting at the starts given; the reports that show it as the given types reload.
        /// </summary>
        public Task<AsyncCallEventArgs> EnableTournament(BLEnableTournamentArgs args, IReadOnlyList<Type> shownAs)
        {
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.ENABLE_TOURNAMENT, server, new object[] { args.CreateTransport() }, shownAs);
        }
    }
}
