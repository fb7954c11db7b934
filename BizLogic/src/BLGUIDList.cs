using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    /// <summary>
    /// Ids that a report filter sends, e.g. the players whose rows are wanted.
    /// </summary>
    [Serializable]
    public class BLGUIDList : List<BLBaseGUID>
    {
        public BLGUIDList()
        {
        }

        public BLGUIDList(BLBaseGUID guid)
        {
            Add(guid);
        }

        /// <summary>
        /// Takes the ids among the objects; anything else in the sequence is an error.
        /// </summary>
        public BLGUIDList(IEnumerable guids)
            : base(guids.Cast<BLBaseGUID>())
        {
        }

        /// <summary>
        /// The ids that the server answers with.
        /// </summary>
        public BLGUIDList(TGuids transport, IServer server)
            : base((transport.guids ?? new TGuid[0]).Select(TLConverterBase.GetBaseGUID))
        {
        }
    

        public void Add(IEnumerable<BLBaseGUID> guids)
        {
            AddRange(guids);
        }

        /// <summary>
        /// The server that the ids belong to, which a call about them goes to; null when none
        /// names one.
        /// </summary>
        public IServer GetFragmentKeys()
        {
            return this.OfType<BLGUID>().Select(guid => guid.Server).FirstOrDefault(server => server != null);
        }
    }
}
