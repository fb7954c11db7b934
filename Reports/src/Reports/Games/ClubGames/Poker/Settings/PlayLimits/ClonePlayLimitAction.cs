/*
 * Clones the selected simultaneous play limit. It opens ManagePlayLimitsActionLogic with the
 * object's Guid and server and with the clone flag set to true.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits
{
    internal class ClonePlayLimitAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Clone limit";
        }

        protected override string Permission => "Clone simultaneous play limits";

        protected override void Execute(BLBase selectedObject)
        {
            new ManagePlayLimitsActionLogic(selectedObject.Guid, selectedObject.Server, true).Call();
        }
    }
}
