using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    /// <summary>
    /// Server side of a pause-all dialog: counts the runs in the statuses it acts on; the subclass
    /// sends the pause itself.
    /// </summary>
    internal abstract class BasePauseAllTournamentsService
    {
        protected readonly IServer server;
        protected readonly PokerTournamentRepository pokerTournamentRepository;
        private readonly IReadOnlyList<TournamentStatus> statuses;

        protected BasePauseAllTournamentsService(IReadOnlyList<TournamentStatus> statuses, IServer server)
        {
            this.statuses = statuses;
            this.server = server;
            pokerTournamentRepository = new PokerTournamentRepository(server);
        }

        /// <summary>
        /// The numbers of tournaments, sit'n'gos and windfalls in those statuses; null when the
        /// server answers none.
        /// </summary>
        public async Task<BLTourneyCounts> CountTournaments()
        {
            AsyncCallEventArgs args = await new MethodsSerialCall(server, null, pokerTournamentRepository.CountTournaments(statuses)).CallAsync();
            return args.IsLoaded ? args.Objects.OfType<BLTourneyCounts>().FirstOrDefault() : null;
        }
    }
}
