/*
 * Server-tree version of the pause-all action, with the same caption and permission as the report
 * action. It gets the server straight from the tree node and starts the same pause-all logic for
 * it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsServerAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Pause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Pause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(IServer server)
        {
            new PauseAllTournamentsActionLogic(server).Call();
        }
    }
}
