using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    /// <summary>
    /// A filter by a list of object ids, e.g. the object an explorer is open for; sent as an
    /// id-list filter unless a subclass sends its own.
    /// </summary>
    [Serializable]
    public class BLGUIDListFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList ids = new BLGUIDList();

        public BLGUIDListFilter()
        {
        }

        public BLGUIDListFilter(IServer server)
            : base(server)
        {
        }

        protected BLGUIDListFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
            ids = new BLGUIDList();
        }

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            return InitFilter(new TIdListFilter { idList = TLConverter.PrepareGUIDArray(ids) });
        }
    }
}
