/*
 * Converts eighteen remote history activity categories from a transport object into BLBaseGUID
 * values, with one get-only property for each. The constructor reads every transport field once,
 * and after that the properties return the same instances for the lifetime of the object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
    public class BLRemoteHistoryActivityCategory
    {
        /// <summary>
        /// Assigns each property from the transport field with the matching upper-case name, using
        /// 0 as the first BLBaseGUID argument. A null argument throws NullReferenceException at the
        /// first access. Adding a category needs a new get-only property and an assignment here,
        /// because a get-only auto-property can only be set in a constructor.
        /// </summary>
        public BLRemoteHistoryActivityCategory(TRemoteHistoryActivityCategory remoteHistoryActivityCategory)
        {
            Casino = new BLBaseGUID(0, remoteHistoryActivityCategory.CASINO);
            ChinesePoker = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER);
            CompPointsExchange = new BLBaseGUID(0, remoteHistoryActivityCategory.COMP_POINTS_EXCHANGE);
            ContestPrize = new BLBaseGUID(0, remoteHistoryActivityCategory.CONTEST_PRIZE);
            KnockoutBountyPrize = new BLBaseGUID(0, remoteHistoryActivityCategory.KNOCKOUT_BOUNTY_PRIZE);
            Poker = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER);
            PokerTourney = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_TOURNEY);
            PokerSng = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_SNG);
            PromotionReward = new BLBaseGUID(0, remoteHistoryActivityCategory.PROMOTION_REWARD);
            // The 2 in these names is part of the transport field names and must be kept as it is.
            RemotePlayer2House = new BLBaseGUID(0, remoteHistoryActivityCategory.REMOTE_PLAYER2HOUSE);
            RemotePlayer2Player = new BLBaseGUID(0, remoteHistoryActivityCategory.REMOTE_PLAYER2PLAYER);
            TicketToCashConversion = new BLBaseGUID(0, remoteHistoryActivityCategory.TICKET_TO_CASH_CONVERSION);
            PokerWindfall = new BLBaseGUID(0, remoteHistoryActivityCategory.POKER_WINDFALL);
            ChinesePokerSng = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_SNG);
            ChinesePokerTourney = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_TOURNEY);
            ChinesePokerWindfall = new BLBaseGUID(0, remoteHistoryActivityCategory.CHINESE_POKER_WINDFALL);
            GameBonusRelease = new BLBaseGUID(0, remoteHistoryActivityCategory.GAME_BONUS_RELEASE);
            // The transport field is BOUNTY_JP_WIN while the property is BountyJackpotWin, so
            // renaming one does not rename the other.
            BountyJackpotWin = new BLBaseGUID(0, remoteHistoryActivityCategory.BOUNTY_JP_WIN);
        }

        /// <summary>
        /// Get-only auto-property with no setter, so it keeps the value set in the constructor.
        /// </summary>
        public BLBaseGUID Casino
        {
            get;
        }
        public BLBaseGUID ChinesePoker
        {
            get;
        }
        public BLBaseGUID CompPointsExchange
        {
            get;
        }
        public BLBaseGUID ContestPrize
        {
            get;
        }
        public BLBaseGUID KnockoutBountyPrize
        {
            get;
        }
        public BLBaseGUID Poker
        {
            get;
        }
        public BLBaseGUID PokerTourney
        {
            get;
        }
        public BLBaseGUID PokerSng
        {
            get;
        }
        public BLBaseGUID PromotionReward
        {
            get;
        }
        public BLBaseGUID RemotePlayer2House
        {
            get;
        }
        public BLBaseGUID RemotePlayer2Player
        {
            get;
        }
        public BLBaseGUID TicketToCashConversion
        {
            get;
        }

        public BLBaseGUID PokerWindfall
        {
            get;
        }

        public BLBaseGUID ChinesePokerSng
        {
            get;
        }
        public BLBaseGUID ChinesePokerTourney
        {
            get;
        }
        public BLBaseGUID ChinesePokerWindfall
        {
            get;
        }
        public BLBaseGUID GameBonusRelease
        {
            get;
        }
        public BLBaseGUID BountyJackpotWin
        {
            get;
        }
    }
}
