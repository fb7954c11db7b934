/*
 * Edit action for an existing sit'n'go. It reopens the shared rummy sit'n'go form from the
 * selected item's Guid and Server with the flag set to false, which is the same value the create
 * action uses and the opposite of the view action.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go
{
    class EditRummySitNGoAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit sit'n'go";
        }

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            // The selection must be a BLSitNGo, or the cast throws. Only its Guid and Server are
            // passed on, not the object itself.
            var sitNGo = (BLSitNGo) selectedObject;

            RummyTournamentHelper.ShowSitNGoForm(sitNGo.Guid, sitNGo.Server, false, GetCaption());
        }
    }
}
