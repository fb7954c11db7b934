/*
 * Maps the five promo code alias statuses of a TPromoCodeAliasStatus transport to get-only
 * BLBaseGUID ids, each created once in the constructor with 0L as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class PromoCodeAliasStatusIds
    {
        public PromoCodeAliasStatusIds(TPromoCodeAliasStatus transport)
        {
            Active = new BLBaseGUID(0L, transport.ACTIVE); 
            Deleted = new BLBaseGUID(0L, transport.DELETED);
            Reserved = new BLBaseGUID(0L, transport.RESERVED);
            ReservedDeleted = new BLBaseGUID(0L, transport.RESERVED_DELETED);
            Used = new BLBaseGUID(0L, transport.USED);
        }

        public BLBaseGUID Active { get; }
        
        public BLBaseGUID Deleted { get; }
        
        public BLBaseGUID Reserved { get; }
        
        /// <summary>
        /// Kept apart from Reserved and Deleted, with its own transport field RESERVED_DELETED.
        /// </summary>
        public BLBaseGUID ReservedDeleted { get; }
        
        public BLBaseGUID Used { get; }
    }
}
