using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// A link name names the property of a row that carries [ShowLinkButton(name)]; following it
    /// opens the explorer that the property's explorer link points to.
    /// </summary>
    public class LinksManager : ILinksManager
    {
        public static LinksManager Instance { get; } = new LinksManager();

        public bool Goto(IReadOnlyList<BLBase> objects, string linkName)
        {
            bool followed = false;
            foreach (BLBase obj in objects.Where(obj => obj != null))
            {
                PropertyInfo property = obj.GetType().GetProperties()
                    .FirstOrDefault(p => p.GetCustomAttribute<ShowLinkButtonAttribute>()?.LinkName == linkName);
                if (property?.GetValue(obj) is IExplorerLink link && link.Showlink && link.Guid != null)
                {
                    ExplorerRegistry.Instance.OpenExplorer(link.Explorer, link.Guid);
                    followed = true;
                }
            }

            return followed;
        }
    }
}
