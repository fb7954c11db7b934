/*
 * Server-tree action that opens the rummy tournament form for a new tournament. It builds fresh
 * BLRummyTournamentSettings for the chosen server with the Regular tourney type, then hands them
 * to RummyTournamentHelper with the flag set to false and its own caption.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments
{
    class CreateRummyTournamentAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create rummy tournament";
        }

        protected override string Permission => "Create Rummy tournament";

        protected override void Execute(IServer server)
        {
            // CreateRummySitNGoAction builds the same settings class with TourneyTypes.SitAndGo.
            // This argument, together with the helper method called below, is what separates the
            // two create paths.
            var tournament = new BLRummyTournamentSettings(server, ServerConstants.TourneyTypes.Regular);

            // The false flag matches the edit action, while the view action passes true in this
            // position of the Guid-based overload.
            RummyTournamentHelper.ShowTournamentForm(tournament, false, GetCaption());
        }
    }
}
