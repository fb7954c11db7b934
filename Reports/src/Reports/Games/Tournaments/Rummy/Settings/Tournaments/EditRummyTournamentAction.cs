/*
 * Edit action for an existing rummy tournament. It reopens the shared tournament form from the
 * selected item's Guid and Server with the flag set to false, the same value the create action
 * uses.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments
{
    class EditRummyTournamentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit tournament";
        }

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            // The selection must be a BLTournament, or the cast throws. Only its Guid and Server
            // reach RummyTournamentHelper, not the object itself.
            var tournament = (BLTournament) selectedObject;

            RummyTournamentHelper.ShowTournamentForm(tournament.Guid, tournament.Server, false, GetCaption());
        }
    }
}
