/*
 * Filters the rounds report by a list of ids and sends it as an id-list transport, with the base
 * class adding its common filter fields.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
    /// <summary>
    /// The rounds of the game sessions the list is opened for.
    /// </summary>
    [Serializable]
    internal class BLGameRoundFilter : BLReportBaseFilter, IGUIDListFilter
    {
        /// <summary>
        /// Marked NonSerialized, so the id list is not kept when the filter is serialized and comes
        /// back null after deserialization.
        /// </summary>
        [NonSerialized]
        private BLGUIDList ids;

        protected BLGameRoundFilter()
        {
        }

        protected BLGameRoundFilter(IServer server)
            : base(server)
        {
        }

        protected BLGameRoundFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        public BLGUIDList Ids
        {
            get { return ids; }
            set { ids = value; }
        }

        public override object GetTransport()
        {
            // A null list is sent as an empty id list, so a deserialized filter still builds a
            // transport.
            var filter = new TIdListFilter { idList = TLConverter.PrepareGUIDArray(ids ?? new BLGUIDList()) };
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // No columns are offered for ordering this filter.
            return new string[0];
        }
    }
}
