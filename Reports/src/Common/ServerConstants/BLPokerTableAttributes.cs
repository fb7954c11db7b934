/*
 * Holds the five poker table attribute ids read from the transport and also offers them together
 * as one sequence.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the poker table attributes.
    /// </summary>
    public class BLPokerTableAttributes
    {
        public BLPokerTableAttributes(TPokerTableAttributes transport)
        {
            AllInCashout = new BLBaseGUID(0L, transport.ALL_IN_CASHOUT);
            Anonymous = new BLBaseGUID(0L, transport.ANONYMOUS);
            Boost = new BLBaseGUID(0L, transport.BOOST);
            DisconnectionProtection = new BLBaseGUID(0L, transport.DISCONNECTION_PROTECTION);
            Private = new BLBaseGUID(0L, transport.PRIVATE);
        }

        public BLBaseGUID AllInCashout { get; }

        public BLBaseGUID Anonymous { get; }

        public BLBaseGUID Boost { get; }

        public BLBaseGUID DisconnectionProtection { get; }

        public BLBaseGUID Private { get; }

        /// <summary>
        /// Builds a new array on every read, in declaration order from AllInCashout to Private, so
        /// callers never share or change a stored list. A new attribute must be added both as a
        /// property and in this array.
        /// </summary>
        public IEnumerable<BLBaseGUID> All => new[] { AllInCashout, Anonymous, Boost, DisconnectionProtection, Private };
    }
}
