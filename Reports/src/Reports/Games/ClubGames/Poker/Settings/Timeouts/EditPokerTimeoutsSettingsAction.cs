/*
 * Report action that works on one selected object. It passes that object's server and the
 * controller's current report context to EditPokerTimeoutsSettingsActionLogic, which opens the
 * editor. The base class is given the caption and the name of the required permission.
 */
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    class EditPokerTimeoutsSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit settings";
        }

        protected override string Permission => "Edit poker games other settings";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            new EditPokerTimeoutsSettingsActionLogic(selectedObject.Server, controller.CurrentReportContext)
                .Edit();
        }
    }
}
