using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Filter of a report whose loading method takes no filter: it has no fields and sends
    /// nothing. It stands beside BLReportBaseFilter, in the namespace its callers use.
    /// </summary>
    [Serializable]
    public class BLEmptyFilter : BLReportBaseFilter
    {
        public BLEmptyFilter(IServer server)
            : base(server)
        {
        }

        protected BLEmptyFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }
    }
}
