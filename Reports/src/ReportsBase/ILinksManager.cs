using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Follows the links of rows by the link name their link buttons carry.
    /// </summary>
    public interface ILinksManager
    {
        /// <summary>
        /// Follows, for each object, the link named linkName; false when none could be followed.
        /// </summary>
        bool Goto(IReadOnlyList<BLBase> objects, string linkName);
    }
}
