using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters
{
    /// <summary>
    /// Filter of a report over a reporting period; the period starts as the derived filter's
    /// CreateRange and is sent as the transport filter's reportPeriod, and the ids it is limited
    /// to (the explorer's object) as its idList.
    /// </summary>
    [Serializable]
    internal abstract class BLBaseRepPeriodFilter<TRange> : BLReportBaseFilter, IGUIDListFilter where TRange : BLDateTimeRange
    {
        private TRange reportPeriodRange;

        [NonSerialized]
        private BLGUIDList ids;

        protected BLBaseRepPeriodFilter()
        {
        }

        protected BLBaseRepPeriodFilter(IServer server)
            : base(server)
        {
        }

        protected BLBaseRepPeriodFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected TRange ReportPeriodRange
        {
            get { return reportPeriodRange ?? (reportPeriodRange = CreateRange()); }
            set { reportPeriodRange = value; }
        }

        protected abstract TRange CreateRange();

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            return InitFilter(new TRepPeriodFilter());
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            if (baseFilter is TRepPeriodFilter periodFilter)
            {
                periodFilter.reportPeriod = TLConverter.PrepareDateRange(ReportPeriodRange);
                if (ids != null)
                    periodFilter.idList = TLConverter.PrepareGUIDArray(ids);
            }
            return base.InitFilter(baseFilter);
        }
    }
}
