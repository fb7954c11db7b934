using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    /// <summary>
    /// Ids of player attribute types.
    /// </summary>
    public class PlayerAttributeTypeIds
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PlayerAttributeTypeIds(TPlayerAttributeType transport)
        {
            // All eleven attribute type ids come from one transport object, each built with 0L as
            // its first argument.
            DepositorClassLifetime = new BLBaseGUID(0L, transport.DEPOSITOR_CLASS_LIFETIME);
            // Most categories come in Lifetime and Rolling pairs, and each pair maps to two
            // separate server ids that must not be swapped.
            DepositorClassRolling = new BLBaseGUID(0L, transport.DEPOSITOR_CLASS_ROLLING);
            // FavoriteGame and FavoriteGameKind are distinct ids, and a record for one never
            // matches the other.
            FavoriteGame = new BLBaseGUID(0L, transport.FAVORITE_GAME);
            FavoriteGameKind = new BLBaseGUID(0L, transport.FAVORITE_GAME_KIND);
            GainlossClassLifetime = new BLBaseGUID(0L, transport.GAINLOSS_CLASS_LIFETIME);
            GainlossClassRolling = new BLBaseGUID(0L, transport.GAINLOSS_CLASS_ROLLING);
            // GamerStyle has no Lifetime or Rolling variant, unlike the class attributes around
            // it.
            GamerStyle = new BLBaseGUID(0L, transport.GAMER_STYLE);
            RevenueClassLifetime = new BLBaseGUID(0L, transport.REVENUE_CLASS_LIFETIME);
            // The revenue, gainloss, depositor and withdrawer pairs follow the same Lifetime then
            // Rolling order throughout.
            RevenueClassRolling = new BLBaseGUID(0L, transport.REVENUE_CLASS_ROLLING);
            WithdrawerClassLifetime = new BLBaseGUID(0L, transport.WITHDRAWER_CLASS_LIFETIME);
            WithdrawerClassRolling = new BLBaseGUID(0L, transport.WITHDRAWER_CLASS_ROLLING);
        }

        /// <summary>
        /// Lifetime depositor category for a player
        /// </summary>
        public BLBaseGUID DepositorClassLifetime { get; }

        /// <summary>
        /// Rolling depositor category for a player
        /// </summary>
        public BLBaseGUID DepositorClassRolling { get; }

        /// <summary>
        /// Favorite poker game forin all game kinds
        /// </summary>
        public BLBaseGUID FavoriteGame { get; }

        /// <summary>
        /// Favorite poker game for each game kind
        /// </summary>
        public BLBaseGUID FavoriteGameKind { get; }

        /// <summary>
        /// Lifetime gainloss category for a player
        /// </summary>
        public BLBaseGUID GainlossClassLifetime { get; }

        /// <summary>
        /// Rolling gainloss category for a player
        /// </summary>
        public BLBaseGUID GainlossClassRolling { get; }

        /// <summary>
        /// Poker player style
        /// </summary>
        public BLBaseGUID GamerStyle { get; }

        /// <summary>
        /// Lifetime revenue category for a player
        /// </summary>
        public BLBaseGUID RevenueClassLifetime { get; }

        /// <summary>
        /// Rolling revenue category for a player
        /// </summary>
        public BLBaseGUID RevenueClassRolling { get; }

        /// <summary>
        /// Lifetime withdrawer category for a player
        /// </summary>
        public BLBaseGUID WithdrawerClassLifetime { get; }

        /// <summary>
        /// Rolling withdrawer category for a player
        /// </summary>
        public BLBaseGUID WithdrawerClassRolling { get; }
    }
}
