/*
 * Row action that opens the selected game round through the object manager, allowed only with the
 * permission named below.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
    /// <summary>
    /// Shows everything the selected game round holds, in its own window.
    /// </summary>
    internal class ViewDetailedCasinoGameRoundHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View detailed round history";
        }

        protected override string Permission => "View casino game round history";

        protected override void Execute(BLBase selectedObject)
        {
            // The selected row object itself is passed on, so whatever window opens depends on its
            // type.
            OpenObjectManager.Instance.OpenObject(selectedObject);
        }
    }
}
