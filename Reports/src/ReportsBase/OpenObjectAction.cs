using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Opens the selected row's properties in a window, read-only. Descriptors name it as the
    /// default action, the one a double click on a row runs, without listing it in their menu.
    /// </summary>
    public class OpenObjectAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open";
        }

        /// <summary>
        /// Whoever sees the report may open its rows: no permission of its own.
        /// </summary>
        public override ActionState CheckActionState(ActionArgs args)
        {
            return args.Controller.SelectedObjects.Count == 1 ? ActionState.Enabled : ActionState.Disabled;
        }

        protected override void Execute(BLBase selectedObject)
        {
            OpenObjectManager.Instance.OpenObject(selectedObject);
        }
    }
}
