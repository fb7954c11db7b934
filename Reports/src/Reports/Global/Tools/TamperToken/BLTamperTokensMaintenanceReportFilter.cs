/*
 * Builds the filter for the tamper tokens maintenance report. The user sets no fields of its own,
 * so GetTransport creates an empty transport filter and lets the base class fill in what it owns.
 * The second constructor lets binary serialization rebuild the filter through the base.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken
{
    /// <summary>
    /// Filter of the tamper tokens maintenance report; its transport names no field of its own.
    /// </summary>
    [Serializable]
    internal class BLTamperTokensMaintenanceReportFilter : BLReportBaseFilter
    {
        public BLTamperTokensMaintenanceReportFilter(IServer server)
            : base(server)
        {
        }

        protected BLTamperTokensMaintenanceReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public override object GetTransport()
        {
            // Nothing is set before InitFilter, so every value in this filter comes from the base.
            var filter = new TTamperTokensMaintenanceReportFilter();
            InitFilter(filter);
            return filter;
        }
    }
}
