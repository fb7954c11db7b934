/*
 * Thin wrapper that runs the enable-tournament save through the tournament repository. The caller
 * gets the repository's task back unchanged and reads the server's answer from it.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments
{
    /// <summary>
    /// Enables a tournament setting at the chosen starts; the live tournaments reload.
    /// </summary>
    internal class EnableTounamentService
    {
        private readonly TournamentRepository repository;

        public EnableTounamentService(TournamentRepository repository)
        {
            this.repository = repository;
        }

        public Task<AsyncCallEventArgs> Save(BLEnableTournamentArgs args)
        {
            // The type array passed along holds only the live poker tournament type.
            return repository.EnableTournament(args, new[] { typeof(BLLivePokerTournament) });
        }
    }
}
