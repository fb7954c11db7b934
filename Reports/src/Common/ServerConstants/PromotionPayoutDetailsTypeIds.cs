/*
 * Wraps five promotion payout details type values from the transport into get-only BLBaseGUID ids,
 * set once in the constructor with 0L as the first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class PromotionPayoutDetailsTypeIds
    {
        public PromotionPayoutDetailsTypeIds(TPromotionPayoutDetailsType promotionPayoutDetailsType)
        {
            Leaderboard = new BLBaseGUID(0L, promotionPayoutDetailsType.LEADERBOARD);
            Promocode = new BLBaseGUID(0L, promotionPayoutDetailsType.PROMOCODE);
            Promotion = new BLBaseGUID(0L, promotionPayoutDetailsType.PROMOTION);
            LevelBenefit = new BLBaseGUID(0L, promotionPayoutDetailsType.LEVEL_BENEFIT);
            // The transport names this member p2P, in a different case from the upper-case fields
            // read above, while the property here is P2P.
            P2P = new BLBaseGUID(0L, promotionPayoutDetailsType.p2P);
        }

        public BLBaseGUID Leaderboard { get; }

        public BLBaseGUID Promocode { get; }

        public BLBaseGUID Promotion { get; }

        public BLBaseGUID LevelBenefit { get; }
        
        public BLBaseGUID P2P { get; }
    }
}
