using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Opens the explorer of the selected row's object: the link of its DefaultExplorer column, or
    /// else of its first link column. Descriptors name it as the default action, the one a double
    /// click on a row runs.
    /// </summary>
    public class OpenExplorerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Open explorer";
        }

        /// <summary>
        /// Whoever sees the report may follow its links: no permission of its own.
        /// </summary>
        public override ActionState CheckActionState(ActionArgs args)
        {
            return args.Controller.SelectedObjects.Count == 1 && GetLink(args.Controller.FirstSelectedObject) != null
                ? ActionState.Enabled : ActionState.Disabled;
        }

        protected override void Execute(BLBase selectedObject)
        {
            IExplorerLink link = GetLink(selectedObject);
            ExplorerRegistry.Instance.OpenExplorer(link.Explorer, link.Guid);
        }

        private static IExplorerLink GetLink(BLBase row)
        {
            string column = (row as BLReportBase)?.DefaultExplorer;
            PropertyInfo property = column != null
                ? row.GetType().GetProperty(column)
                : row.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttribute<ShowLinkButtonAttribute>() != null
                                                                    && typeof(IExplorerLink).IsAssignableFrom(p.PropertyType));
            return property?.GetValue(row) is IExplorerLink link && link.Showlink && link.Guid != null ? link : null;
        }
    }
}
