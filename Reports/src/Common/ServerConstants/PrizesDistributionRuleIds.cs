/*
 * Holds five prize distribution rule ids taken from a TPrizesDistributionRules transport, each
 * wrapped as a get-only BLBaseGUID with 0L as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Neighbor FKs to the `prizes_distribution_rule` table
    /// </summary>
    public class PrizesDistributionRuleIds
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public PrizesDistributionRuleIds(TPrizesDistributionRules transport)
        {
            // Each assignment reads one transport field and none depends on another, so adding a
            // rule takes one new property and one more line here.
            HalfEquallyHalfByChips = new BLBaseGUID(0L, transport.HALF_EQUALLY_HALF_BY_CHIPS);
            ReturnContributions = new BLBaseGUID(0L, transport.RETURN_CONTRIBUTIONS);
            LowestPrizeRestByChips = new BLBaseGUID(0L, transport.LOWEST_PRIZE_REST_BY_CHIPS);
            TakePrizePoolToHouse = new BLBaseGUID(0L, transport.TAKE_PRIZE_POOL_TO_HOUSE);
            TicketToAll = new BLBaseGUID(0L, transport.TICKET_TO_ALL);
        }

        /// <summary>
        /// Set only in the constructor and read-only afterwards, like the other four rule ids.
        /// </summary>
        public BLBaseGUID HalfEquallyHalfByChips{ get; }

        public BLBaseGUID ReturnContributions{ get; }

        public BLBaseGUID LowestPrizeRestByChips{ get; }

        public BLBaseGUID TakePrizePoolToHouse{ get; }

        public BLBaseGUID TicketToAll{ get; }
    }
}
