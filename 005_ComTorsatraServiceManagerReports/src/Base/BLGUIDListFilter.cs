using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// A filter of a list of ids, e.g. the object an explorer is open for: sent as a TIdListFilter,
    /// or as the idList of a derived filter's transport that extends it.
    /// </summary>
    [Serializable]
    [ClassVersion("1.0")]
    public class BLGUIDListFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList ids;

        public BLGUIDListFilter()
        {
        }

        protected BLGUIDListFilter(IServer server)
            : base(server)
        {
        }

        protected BLGUIDListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return ids ?? (ids = new BLGUIDList()); }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            return InitFilter(new TIdListFilter());
        }

        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            if (baseFilter is TIdListFilter idListFilter)
                idListFilter.idList = TLConverter.PrepareGUIDArray(ids);
            return base.InitFilter(baseFilter);
        }
    }
}
