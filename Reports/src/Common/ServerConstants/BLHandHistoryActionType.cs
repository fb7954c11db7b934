/*
 * Wraps the transport's hand history action values as read-only ids: bet, call, check, fold and
 * raise.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of the kinds of actions a hand history shows.
    /// </summary>
    public class BLHandHistoryActionType
    {
        public BLHandHistoryActionType(THandHistoryActionType transport)
        {
            // Each upper-case transport field goes to the property with the same word, BET to Bet
            // and so on. No id is computed or combined from others.
            Bet = new BLBaseGUID(0L, transport.BET);
            Call = new BLBaseGUID(0L, transport.CALL);
            Check = new BLBaseGUID(0L, transport.CHECK);
            Fold = new BLBaseGUID(0L, transport.FOLD);
            Raise = new BLBaseGUID(0L, transport.RAISE);
        }

        public BLBaseGUID Bet { get; }

        public BLBaseGUID Call { get; }

        public BLBaseGUID Check { get; }

        public BLBaseGUID Fold { get; }

        public BLBaseGUID Raise { get; }
    }
}
