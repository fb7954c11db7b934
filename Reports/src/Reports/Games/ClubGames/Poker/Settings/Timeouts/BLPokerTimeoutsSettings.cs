/*
 * Builds a read-only view of a server's poker timeout settings from the transport object
 * `TPokerTimeoutsSettings`, for display grouped into ordered categories. The constructor copies
 * every transport field into a get-only property. Millisecond fields become nullable `TimeSpan`
 * values through `GetTimeSpan`, while minute, second, hand-count and on/off fields are copied
 * unchanged. The ticket-expiration reminder is attached only when the server has both the tickets
 * and e-mail notification features. `GetOrderProperties` gives the display order and `GetCaption`
 * the title. `BLPokerTimeoutsSettingsEditable.CreateTransport` writes these same transport fields
 * back, so a field renamed on one side must be renamed on the other.
 */
using System;
using System.Xml.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    /// <summary>
    /// BL for timeouts settings
    /// </summary>
    [ClassVersion("1.19")]
    internal class BLPokerTimeoutsSettings : BLReportBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transport">Source TL object</param>
        /// <param name="server">Server connection</param>
        protected BLPokerTimeoutsSettings(TPokerTimeoutsSettings transport, IServer server)
            : base(transport, server)
        {
            // The four `Timeouts` values all come from `*_Millis` fields. Only the
            // canceled-tournaments timeout is stored from a transport field whose name puts
            // `Timeout` last, so copy that name exactly when adding similar fields.
            TimeToBuyChips = transport.timeToBuyChips_Millis.GetTimeSpan();
            TimeToPostStraddle = transport.timeToPostStraddle_Millis.GetTimeSpan();
            TimeToShowMuckPocketCards = transport.timeToShowMuckPocketCards_Millis.GetTimeSpan();
            TimeoutToShowCanceledTournaments = transport.showCanceledTournamentsTimeout_Millis.GetTimeSpan();

            // Card-dealing delays, also in milliseconds. The all-in variant is a separate value,
            // shown indented under the plain betting-round delay by its tab-prefixed display text.
            DelayBeforeStartingFirstHand = transport.delayBeforeStartingFirstHand_Millis.GetTimeSpan();
            DelayBetweenHands = transport.delayBetweenHands_Millis.GetTimeSpan();
            DelayAfterBettingRound = transport.delayAfterBettingRound_Millis.GetTimeSpan();
            DelayAfterBettingRoundWhenAllGoAllIn = transport.delayAfterBettingRoundWhenAllGoAllIn_Millis.GetTimeSpan();

            // Animation lengths and the buy-in limit period, all in milliseconds. The buy-in
            // period is grouped here only for conversion; its property sits in its own category.
            ShowWinnerCombination = transport.showWinnerCombination_Millis.GetTimeSpan();
            ShowBbjAnimation = transport.showBbjAnimation_Millis.GetTimeSpan();
            ShowKoAnimation = transport.showKoAnimation_Millis.GetTimeSpan();
            ShowBountyJpAnimation = transport.showBountyJpAnimation_Millis.GetTimeSpan();
            BuyInLimitPeriod = transport.buyInLimitPeriod_Millis.GetTimeSpan();

            // The time limit and the hand limit for kicking inactive cash players are packed into
            // one tuple property, so the grid shows them as a single row under an empty label.
            // Either element can be null independently.
            KickInactivePlayersFromTable = (transport.kickInactivePlayersFromTableAfter_Millis.GetTimeSpan(), transport.kickInactivePlayersFromTableAfter_Hands);
            // Unlike the editable class, which turns this minute count into a `TimeSpan` with
            // `GetTimeSpanFromMinutes`, the read-only view keeps the raw `int?` minutes. For
            // example, a transport value of 15 is shown as 15, not as 00:15:00.
            KickInactivePlayersFromBoost = transport.kickInactivePlayersFromBoostAfter_Minutes;
            // Kept as a raw minute count as well, with no `TimeSpan` conversion in either class.
            UnregisterLoggedOutPlayersFromSng = transport.unregisterLoggedOutPlayersFromSngAfter_Minutes;

            // Rematch settings are copied as-is. The rematch answer time is a count of seconds,
            // not milliseconds, so it is not passed through `GetTimeSpan`.
            RematchHuSng = transport.rematchInHuSng;
            TimeToAcceptRejectRematch = transport.timeToAcceptRejectRematch_Seconds;
            PlaySameSng = transport.playSameSng;

            // Chinese-poker values are converted like the others. Their properties join the `Card
            // dealing delays` and `Animation time` categories, and `GetOrderProperties` places
            // each one after the matching regular value.
            ChineseDelayBetweenRounds = transport.chineseDelayBetweenRounds_Millis.GetTimeSpan();
            ChineseShowWinnerCombination = transport.chineseShowWinnerCombination_Millis.GetTimeSpan();

            // Both features are checked against this specific server connection, mirroring the
            // `FeatureOperator.And` attribute on `Notification`. If either feature is off or the
            // transport has no reminder config, `Notification` stays null.
            bool hasTickets = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TICKETS), server);
            bool hasNotifications = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            if (hasTickets && hasNotifications && transport.ticketExpirationReminderConfig != null)
            {
                // The reminder config gets its own BL wrapper, so it appears as a nested object
                // rather than a raw transport value.
                Notification = new BLTicketExpirationReminderConfig(transport.ticketExpirationReminderConfig);
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        protected BLPokerTimeoutsSettings()
        {
        }

        /// <summary>
        /// Time to buy chips in cash games
        /// </summary>
        [OrderedCategory("Timeouts", 0)]
        [DisplayText("Time to buy chips:")]
        [DescriptionText("Time for making buy-in in cash games")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public TimeSpan? TimeToBuyChips { get; }

        /// <summary>
        /// Time to post straddle
        /// </summary>
        [OrderedCategory("Timeouts", 0)]
        [DisplayText("Time to post straddle:")]
        [DescriptionText("Time for making straddle and restraddle bets")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public TimeSpan? TimeToPostStraddle { get; }

        /// <summary>
        /// Time to show/muck pocket cards
        /// </summary>
        [OrderedCategory("Timeouts", 0)]
        [DisplayText("Time to show/muck pocket cards:")]
        [DescriptionText("Time to decide whether to show pocket cards or muck them")]
        public TimeSpan? TimeToShowMuckPocketCards { get; }

        /// <summary>
        /// Timeout to show canceled tournaments 
        /// </summary>
        [OrderedCategory("Timeouts", 0)]
        [DisplayText("Timeout to show canceled tournaments:")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public TimeSpan? TimeoutToShowCanceledTournaments { get; set; }

        /// <summary>
        /// Delay before starting first hand
        /// </summary>
        [OrderedCategory("Card dealing delays", 1)]
        [DisplayText("Delay before starting first hand:")]
        [DescriptionText("Delay before starting the first hand on table when players just took seat")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public TimeSpan? DelayBeforeStartingFirstHand { get; }

        /// <summary>
        /// Delay after end of hand
        /// </summary>
        [OrderedCategory("Card dealing delays", 1)]
        [DisplayText("Delay between hands:")]
        [DescriptionText("Delay between end of hand and start of next one")]
        public TimeSpan? DelayBetweenHands { get; }

        /// <summary>
        /// Delay after end of betting round
        /// </summary>
        [OrderedCategory("Card dealing delays", 1)]
        [DisplayText("Delay after betting round:")]
        [DescriptionText("Delay after end of betting round before showing flop, turn and river or dealing pocket cards in stud games")]
        public TimeSpan? DelayAfterBettingRound { get; }

        /// <summary>
        /// Delay after end of betting round when all go all-in
        /// </summary>
        [OrderedCategory("Card dealing delays", 1)]
        [DisplayText("\t... when all go all-in:")]
        [DescriptionText("Delay after end of betting round before showing flop, turn and river or dealing pocket cards in stud games when all players go all-in only")]
        public TimeSpan? DelayAfterBettingRoundWhenAllGoAllIn { get; }

        /// <summary>
        /// Input time for showing winner combination at the end of hand
        /// </summary>
        [OrderedCategory("Animation time", 2)]
        [DisplayText("Show winner combination:")]
        [DescriptionText("Time for showing winner combination at the end of hand")]
        public TimeSpan? ShowWinnerCombination { get; }


        /// <summary>
        /// Time for showing BBJ animation at the end of hand when jackpot is hit
        /// </summary>
        [OrderedCategory("Animation time", 2)]
        [DisplayText("Show BBJ animation:")]
        [DescriptionText("Time for showing BBJ animation at the end of hand when jackpot is hit")]
        [Feature(FeatureKeys.BAD_BEAT_JACKPOT)]
        public TimeSpan? ShowBbjAnimation { get; }

        /// <summary>
        /// Time for showing KO animation at the end of hand where someone is KOed
        /// </summary>
        [OrderedCategory("Animation time", 2)]
        [DisplayText("Show KO animation:")]
        [Feature(FeatureKeys.KNOCKOUT_TOURNAMENTS)]
        public TimeSpan? ShowKoAnimation { get; }


        /// <summary>
        /// Time for showing ko bounty jackpot animation
        /// </summary>
        [OrderedCategory("Animation time", 2)]
        [DisplayText("Show bounty JP animation:")]
        [Feature(FeatureKeys.BOUNTY_JACKPOT)]
        public TimeSpan? ShowBountyJpAnimation { get; }

        /// <summary>
        /// Mandatory buy-in limit period in cash games
        /// </summary>
        [OrderedCategory("Buy-in obligation for short-stacks", 3)]
        [DisplayText("Buy-in limit period:")]
        [DescriptionText("Period when player is unable to reenter a cash table with amount of buy-in less than previous stack")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public TimeSpan? BuyInLimitPeriod { get; }


        /// <summary>
        /// Kick inactive players in cash games settings
        /// </summary>
        [OrderedCategory("Inactivity settings", 4)]
        [DisplayText("")]
        [Feature(FeatureKeys.POKER_RING_GAMES)]
        public (TimeSpan?, int?) KickInactivePlayersFromTable { get; }

        /// <summary>
        /// Kick inactive players from boost game
        /// </summary>
        [OrderedCategory("Inactivity settings", 4)]
        [DisplayText("")]
        [Feature(FeatureKeys.BOOST_POKER)]
        public int? KickInactivePlayersFromBoost { get; }

        /// <summary>
        /// Unregister logged-out sng players settings
        /// </summary>
        [OrderedCategory("Inactivity settings", 4)]
        [DisplayText("")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public int? UnregisterLoggedOutPlayersFromSng { get; }

        /// <summary>
        /// Is rematch available for heads-up sit'n'go
        /// </summary>
        [OrderedCategory("Rematch game settings", 5)]
        [DisplayText("Offer rematch for HU sng is")]
        [DescriptionText("Allow players to replay just played heads-up sit'n'go with the same opponent")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public bool? RematchHuSng { get; }

        /// <summary>
        /// Time to accept or reject rematch
        /// </summary>
        [OrderedCategory("Rematch game settings", 5)]
        [DisplayText("\tTime to accept/reject rematch:")]
        [DescriptionText("Time \"Rematch\" form is shown to players after a sit'n'go is finished")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public int? TimeToAcceptRejectRematch { get; }

        /// <summary>
        /// Play the same sng is 
        /// </summary>
        [OrderedCategory("Rematch game settings", 5)]
        [DisplayText("Offer to play the same sng is")]
        [DescriptionText("Allow players to play new sit'n'go of the same sng setting")]
        [Feature(FeatureKeys.POKER_TOURNAMENTS)]
        public bool? PlaySameSng { get; }

        /// <summary>
        /// Chinese: Delay between rounds
        /// </summary>
        [OrderedCategory("Card dealing delays", 1)]
        [DisplayText("Delay between matches (Chinese):")]
        [DescriptionText("Delay between end of previous round and start of new round")]
        [Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
        public TimeSpan? ChineseDelayBetweenRounds { get; }

        /// <summary>
        /// Input time for showing winner combination at the end of hand
        /// </summary>
        [OrderedCategory("Animation time", 2)]
        [DisplayText("Show winner combination (Chinese):")]
        [DescriptionText("Time for showing winner combination at the end of hand")]
        [Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
        public TimeSpan? ChineseShowWinnerCombination { get; }

        /// <summary>
        /// Notifications before ticket expiration
        /// </summary>
        [OrderedCategory("Ticket expiration notification", 2)]
        [DisplayText("Notification is")]
        [Feature(FeatureOperator.And, new[] { FeatureKeys.TICKETS, FeatureKeys.EMAIL_NOTIFICATION} )]
        public BLTicketExpirationReminderConfig Notification { get; }

        /// <summary>
        /// Caption
        /// </summary>
        /// <returns>String for output</returns>
        public override string GetCaption()
        {
            // A fixed title, independent of which features the server has.
            return "Other settings";
        }

        /// <summary>
        /// Order of display properties by propertyGrid
        /// </summary>
        /// <returns>Array of strings</returns>
        public override string[] GetOrderProperties()
        {
            // Lists all 22 properties by `nameof`, so a rename stays in sync. The list interleaves
            // the Chinese entries with the regular ones instead of following declaration order. A
            // new property also needs an entry here to get a defined position.
            return new[]
                   {
                       nameof(TimeToBuyChips),
                       nameof(TimeToPostStraddle),
                       nameof(TimeToShowMuckPocketCards),
                       nameof(TimeoutToShowCanceledTournaments),
                       nameof(DelayBeforeStartingFirstHand),
                       nameof(DelayBetweenHands),
                       nameof(DelayAfterBettingRound),
                       nameof(DelayAfterBettingRoundWhenAllGoAllIn),
                       nameof(ChineseDelayBetweenRounds),
                       nameof(ShowWinnerCombination),
                       nameof(ShowBbjAnimation),
                       nameof(ShowKoAnimation),
                       nameof(ShowBountyJpAnimation),
                       nameof(ChineseShowWinnerCombination),
                       nameof(BuyInLimitPeriod),
                       nameof(KickInactivePlayersFromTable),
                       nameof(KickInactivePlayersFromBoost),
                       nameof(UnregisterLoggedOutPlayersFromSng),
                       nameof(RematchHuSng),
                       nameof(TimeToAcceptRejectRematch),
                       nameof(PlaySameSng),
                       nameof(Notification)
                   };
        }
    }
}
