using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// The list of a report whose loading method takes other arguments than the filter alone: the
    /// report (its descriptor's ListType) gives it the filter and the ids of the explorer's object,
    /// and sends the arguments the list makes of them.
    /// </summary>
    public abstract class BLViewListBase
    {
        public IReadOnlyList<object> ContextIdObjects { get; set; } = new object[0];

        public BLReportBaseFilter FilterLoad { get; set; }

        public object[] GetParameters()
        {
            return GetLoadParameters();
        }

        /// <summary>
        /// The loading method's arguments; the filter by default.
        /// </summary>
        protected virtual object[] GetLoadParameters()
        {
            return new object[] { FilterLoad };
        }
    }
}
