/*
 * Adds an action on a single selected game session that hands that object unchanged to
 * OpenObjectManager.Instance.OpenObject, and declares the permission name "View casino game
 * session history" for it.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions
{
    /// <summary>
    /// Shows everything the selected game session holds, in its own window.
    /// </summary>
    internal class ViewDetailedCasinoGameSessionHistoryAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View detailed session history";
        }

        protected override string Permission => "View casino game session history";

        protected override void Execute(BLBase selectedObject)
        {
            OpenObjectManager.Instance.OpenObject(selectedObject);
        }
    }
}
