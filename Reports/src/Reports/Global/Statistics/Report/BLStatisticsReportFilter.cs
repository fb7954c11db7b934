using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report
{
    /// <summary>
    /// Filter of the statistics list: the list takes no criteria, only the statistics filter type.
    /// </summary>
    [Serializable]
    public class BLStatisticsReportFilter : BLReportBaseFilter
    {
        public BLStatisticsReportFilter(IServer server)
            : base(server)
        {
        }

        protected BLStatisticsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            var filter = new TPlayerStatisticsSettingsFilter();
            InitFilter(filter);
            return filter;
        }
    }
}
