/*
 * Adds to ReportAction the rule that at least one row must be selected. Execution runs down three
 * overloads, so a derived action overrides only the level it needs: the live selection with the
 * controller, or a copied list with the current server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An action on one or more selected rows.
    /// </summary>
    public abstract class MultiSelectionReportAction : ReportAction
    {
        public override ActionState CheckActionState(ActionArgs args)
        {
            ActionState state = base.CheckActionState(args);
            if (state != ActionState.Enabled)
                return state;
            // Runs after the base check, so any non-enabled base result is returned unchanged. An
            // empty selection is stopped here, before the overload that reads selectedObjects[0].
            if (args.Controller.SelectedObjects.Count == 0)
                return ActionState.Disabled;
            return CheckActionState(args.Controller.SelectedObjects);
        }

        protected virtual ActionState CheckActionState(IReadOnlyList<BLBase> selectedObjects)
        {
            // The server is taken from the first selected row only; with three rows selected,
            // CheckState still sees all three, in a copied list.
            return GetState(selectedObjects[0].Server, CheckState(selectedObjects.ToList()));
        }

        protected virtual bool CheckState(IList<BLBase> selectedObjects)
        {
            return true;
        }

        protected override void Execute(ActionArgs args)
        {
            Execute(args.Controller.SelectedObjects, args.Controller);
        }

        protected virtual void Execute(IReadOnlyList<BLBase> selectedObjects, IController controller)
        {
            Execute(selectedObjects.ToList(), controller.CurrentServer);
        }

        protected virtual void Execute(IList<BLBase> selectedObjects, IServer server)
        {
        }
    }
}
