using System;
using System.Linq;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Clan
{
    /// <summary>
    /// Filter of a clan: the clan of the explorer, sent as its one id (getClan takes one clan).
    /// </summary>
    [Serializable]
    internal class BLClanFilter : BLReportBaseFilter, IGUIDListFilter
    {
        [NonSerialized]
        private BLGUIDList ids;

        protected BLClanFilter(IServer server)
            : base(server)
        {
        }

        protected BLClanFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        /// <summary>
        /// Without a clan there is nothing to ask for.
        /// </summary>
        public override bool IsAppliable()
        {
            return ids != null && ids.Count > 0;
        }

        public override object GetTransport()
        {
            return TLConverter.PrepareGuid(ids.First());
        }
    }
}
