/*
 * View action for an existing sit'n'go. It calls the same helper as the edit action, and only its
 * caption and the true flag differ.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Rummy.Settings.Sit_N_Go
{
    class ViewRummySitNGoAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View sit'n'go";
        }

        protected override string Permission => "SM_OLD_FUNCTIONALITY";

        protected override void Execute(BLBase selectedObject)
        {
            var sitNGo = (BLSitNGo) selectedObject;

            // Only identifiers reach the helper, so what the form shows comes from the helper and
            // not from other fields of the selected row.
            RummyTournamentHelper.ShowSitNGoForm(sitNGo.Guid, sitNGo.Server, true, GetCaption());
        }
    }
}
