/*
 * Menu action captioned "Pause ALL tournaments" and gated by its permission string. It ignores any
 * selected row and starts the pause-all flow on the controller's current server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll
{
    internal class PauseAllTournamentsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Pause ALL tournaments";
        }

        protected override string Permission
        {
            get { return "Pause all poker tournaments and sit'n'gos and windfalls"; }
        }

        protected override void Execute(ActionArgs args)
        {
            new PauseAllTournamentsActionLogic(args.Controller.CurrentServer).Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Selecting a row gives this action no target, so the per-object overload throws
            // NotSupportedException; the work is done by the ActionArgs overload.
            throw new NotSupportedException();
        }
    }
}
