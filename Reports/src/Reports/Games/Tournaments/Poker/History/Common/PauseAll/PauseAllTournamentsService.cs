/*
 * Service behind the pause-all dialog. Its base class is given three statuses: late registration,
 * running and seating. Save builds the pause-all call with the user's comment through the
 * inherited repository and runs it on the inherited server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsService : BasePauseAllTournamentsService
    {
        public PauseAllTournamentsService(IServer server)
            : base(
                new[] { TournamentStatus.LateRegistration, TournamentStatus.Running, TournamentStatus.Seating }, server)
        {
        }

        public void Save(string comment)
        {
            var pauseAllPokerTournaments = pokerTournamentRepository.PauseAllTournaments(comment);

            new MethodsSerialCall(server, null, pauseAllPokerTournaments).Call();
        }
    }
}
