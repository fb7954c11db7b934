/*
 * Adds to ReportAction the rule that exactly one row must be selected. Execution runs through two
 * overloads: one with the controller, and one with the row alone, which does nothing unless a
 * derived action overrides it.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// An action on exactly one selected row.
    /// </summary>
    public abstract class SingleSelectionAction : ReportAction
    {
        public override ActionState CheckActionState(ActionArgs args)
        {
            ActionState state = base.CheckActionState(args);
            if (state != ActionState.Enabled)
                return state;
            // No selection, or two or more selected rows, disables the action; the base result is
            // checked first and returned as is if it is not enabled.
            if (args.Controller.SelectedObjects.Count != 1)
                return ActionState.Disabled;
            return CheckActionState(args.Controller.FirstSelectedObject);
        }

        protected virtual ActionState CheckActionState(BLBase selectedObject)
        {
            return GetState(selectedObject.Server, CheckState(selectedObject));
        }

        protected virtual bool CheckState(BLBase selectedObject)
        {
            return true;
        }

        protected override void Execute(ActionArgs args)
        {
            // Does not count the rows again and takes FirstSelectedObject, relying on the state
            // check having enabled the action.
            Execute(args.Controller.FirstSelectedObject, args.Controller);
        }

        protected virtual void Execute(BLBase selectedObject, IController controller)
        {
            Execute(selectedObject);
        }

        /// <summary>
        /// The work on the selected row, for actions that do not need the controller.
        /// </summary>
        protected virtual void Execute(BLBase selectedObject)
        {
        }
    }
}
