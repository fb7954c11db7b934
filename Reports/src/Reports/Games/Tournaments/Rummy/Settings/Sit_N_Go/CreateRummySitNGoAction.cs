/*
 * Server-tree action that opens the rummy sit'n'go form for a new tournament. It builds fresh
 * BLRummyTournamentSettings for the chosen server with the SitAndGo tourney type, then hands them
 * to RummyTournamentHelper with the flag set to false and its own caption.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go
{
    class CreateRummySitNGoAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create rummy sit'n'go";
        }

        protected override string Permission => "Create Rummy sit'n'go";

        protected override void Execute(IServer server)
        {
            // CreateRummyTournamentAction builds the same settings class with
            // TourneyTypes.Regular. This constructor argument is therefore what separates the
            // sit'n'go create path from the regular one.
            var sngTournament = new BLRummyTournamentSettings(server, ServerConstants.TourneyTypes.SitAndGo);
            // The false flag matches the edit action, while the view action passes true in the
            // same position of the Guid-based overload.
            RummyTournamentHelper.ShowSitNGoForm(sngTournament, false, GetCaption());
        }
    }
}
