/*
 * Wires the pause-all dialog for one server: it builds a service and a form, hands both to a
 * presenter and shows it, with a fresh set on each Call.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsActionLogic
    {
        private readonly IServer server;

        public PauseAllTournamentsActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            new PauseAllTournamentsPresenter(new PauseAllTournamentsService(server), new PauseAllTrournamentsForm()).Show();
        }
    }
}
