/*
 * View action for an existing rummy tournament. It calls the same helper as the edit action, and
 * only its caption and the true flag differ.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Tournaments
{
    class ViewRummyTournamentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View tournament";
        }

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            var tournament = (BLTournament) selectedObject;

            // Only identifiers are passed, so what the form shows comes from the helper and not
            // from other fields of the selected row.
            RummyTournamentHelper.ShowTournamentForm(tournament.Guid, tournament.Server, true, GetCaption());
        }
    }
}
