/*
 * Gives the server tree a command that opens the shared live tournament settings logic in create
 * mode, with no edit or view permission names.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments
{
    internal class CreateLiveTournamentAction : ServerTreeAction
    {
        public override string GetCaption() => "Create live tournament";

        protected override string Permission => "Create live tournament";

        protected override void Execute(IServer server)
        {
            new OpenPokerLiveTournamentSettingActionLogic(server, null, null).Create();
        }
    }
}
