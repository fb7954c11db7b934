using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
    /// <summary>
    /// BL for timeouts settings
    /// </summary>
    internal class BLPokerTimeoutsSettingsEditable : ITransportable<TPokerTimeoutsSettings>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="transport">Source TL object</param>
        /// <param name="server">Server connection</param>
        public BLPokerTimeoutsSettingsEditable(TPokerTimeoutsSettings transport, IServer server)
        {
            // Fields are filled from the same transport fields as the read-only class, but
            // inactivity time and hands are kept as separate properties so each can be edited on
            // its own.
            TimeToBuyChips = transport.timeToBuyChips_Millis.GetTimeSpan();
            TimeToPostStraddle = transport.timeToPostStraddle_Millis.GetTimeSpan();
            TimeToShowMuckPocketCards = transport.timeToShowMuckPocketCards_Millis.GetTimeSpan();
            TimeoutToShowCanceledTournaments = transport.showCanceledTournamentsTimeout_Millis.GetTimeSpan();

            DelayBeforeStartingFirstHand = transport.delayBeforeStartingFirstHand_Millis.GetTimeSpan();
            DelayBetweenHands = transport.delayBetweenHands_Millis.GetTimeSpan();
            DelayAfterBettingRound = transport.delayAfterBettingRound_Millis.GetTimeSpan();
            DelayAfterBettingRoundWhenAllGoAllIn = transport.delayAfterBettingRoundWhenAllGoAllIn_Millis.GetTimeSpan();

            ShowWinnersCombination = transport.showWinnerCombination_Millis.GetTimeSpan();
            ShowBbjAnimation = transport.showBbjAnimation_Millis.GetTimeSpan();
            // Only this class reads the busted-player animation time, so it makes the round trip
            // even though the read-only view never shows it.
            ShowBustedPlayerAnimation = transport.showBustedPlayerAnimation_Millis.GetTimeSpan();
            ShowKoAnimation = transport.showKoAnimation_Millis.GetTimeSpan();
            ShowBountyJpAnimation = transport.showBountyJpAnimation_Millis.GetTimeSpan();
            BuyInLimitPeriod = transport.buyInLimitPeriod_Millis.GetTimeSpan();

            KickInactivePlayersFromTableAfterTime = transport.kickInactivePlayersFromTableAfter_Millis.GetTimeSpan();
            // The server sends boost inactivity in whole minutes; it is held as a TimeSpan here
            // and turned back into minutes when the transport is built.
            KickInactivePlayersFromBoostAfterTime = transport.kickInactivePlayersFromBoostAfter_Minutes.GetTimeSpanFromMinutes();
            KickInactivePlayersFromTableAfterHands = transport.kickInactivePlayersFromTableAfter_Hands;
            // Sng unregister time stays a raw minute count and is sent back unchanged.
            UnregisterLoggedOutPlayersFromSng = transport.unregisterLoggedOutPlayersFromSngAfter_Minutes;

            RematchHuSng = transport.rematchInHuSng;
            // Rematch time is a count of seconds and goes back to the server as it is.
            TimeToAcceptRejectRematch = transport.timeToAcceptRejectRematch_Seconds;
            PlaySameSng = transport.playSameSng;

            ChineseDelayBetweenRounds = transport.chineseDelayBetweenRounds_Millis.GetTimeSpan();
            ChineseShowWinnerCombination = transport.chineseShowWinnerCombination_Millis.GetTimeSpan();

            // The same two feature checks as the read-only class: without both features, or with
            // no config from the server, the reminder config stays null and is sent back as null.
            bool hasTickets = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.TICKETS), server);
            bool hasNotifications = FeatureManager.Instance.HasFeature(new Feature(FeatureKeys.EMAIL_NOTIFICATION), server);
            if (hasTickets && hasNotifications && transport.ticketExpirationReminderConfig != null)
            {
                TicketExpirationReminderConfig = new BLTicketExpirationReminderConfig(transport.ticketExpirationReminderConfig);
            }
        }

        /// <summary>
        /// Time to buy chips in cash games
        /// </summary>
        public TimeSpan? TimeToBuyChips { get; set; }

        /// <summary>
        /// Time to post straddle in Poker
        /// </summary>
        public TimeSpan? TimeToPostStraddle { get; set; }
        
        /// <summary>
        /// Time to show/muck pocket cards
        /// </summary>
        public TimeSpan? TimeToShowMuckPocketCards { get; set; }

        /// <summary>
        /// Timeout to show canceled tournaments 
        /// </summary>
        public TimeSpan? TimeoutToShowCanceledTournaments { get; set; }

        /// <summary>
        /// Delay before starting first hand
        /// </summary>
        public TimeSpan? DelayBeforeStartingFirstHand { get; set; }

        /// <summary>
        /// Delay after end of hand
        /// </summary>
        public TimeSpan? DelayBetweenHands { get; set; }

        /// <summary>
        /// Delay after end of betting round
        /// </summary>
        public TimeSpan? DelayAfterBettingRound { get; set; }

        /// <summary>
        /// Delay after end of betting round when all gos all in
        /// </summary>
        public TimeSpan? DelayAfterBettingRoundWhenAllGoAllIn { get; set; }

        /// <summary>
        /// Input time for showing winner combination at the end of hand
        /// </summary>
        public TimeSpan? ShowWinnersCombination { get; set; }

        /// <summary>
        /// Time for showing BBJ animation at the end of hand when jackpot is hit
        /// </summary>
        public TimeSpan? ShowBbjAnimation { get; set; }

        /// <summary>
        /// Time for showing busted player animation at the end of tournament
        /// </summary>
        public TimeSpan? ShowBustedPlayerAnimation { get; set; }

        /// <summary>
        /// Time for showing KO animation at the end of hand where someone is KOed
        /// </summary>
        public TimeSpan? ShowKoAnimation { get; set; }

        /// <summary>
        /// Time for showing ko bounty jackpot animation
        /// </summary>
        public TimeSpan? ShowBountyJpAnimation { get; set; }

        /// <summary>
        /// Mandatory buy-in limit period in cash games
        /// </summary>
        public TimeSpan? BuyInLimitPeriod { get; set; }

        /// <summary>
        /// Time to kick inactive players in cash games
        /// </summary>
        public TimeSpan? KickInactivePlayersFromTableAfterTime { get; set; }

        /// <summary>
        /// Time to kick inactive players from boost game
        /// </summary>
        public TimeSpan? KickInactivePlayersFromBoostAfterTime { get; set; }

        /// <summary>
        /// Number of hands to kick inactive players in cash games
        /// </summary>
        public int? KickInactivePlayersFromTableAfterHands { get; set; }

        /// <summary>
        /// Time to unregister logged-out sng players
        /// </summary>
        public int? UnregisterLoggedOutPlayersFromSng { get; set; }

        /// <summary>
        /// Is rematch available for heads-up sit'n'go
        /// </summary>
        public bool? RematchHuSng { get; set; }

        /// <summary>
        /// Time to accept or reject rematch
        /// </summary>
        public int? TimeToAcceptRejectRematch { get; set; }

        /// <summary>
        /// Play the same sng
        /// </summary>
        public bool? PlaySameSng { get; set; }

        /// <summary>
        /// Chinese: Delay between rounds
        /// </summary>
        public TimeSpan? ChineseDelayBetweenRounds { get; set; }

        /// <summary>
        /// Input time for showing winner combination at the end of hand
        /// </summary>
        public TimeSpan? ChineseShowWinnerCombination { get; set; }

        /// <summary>
        /// Notifications before ticket expiration
        /// </summary>
        public BLTicketExpirationReminderConfig TicketExpirationReminderConfig { get; }

        /// <summary>
        /// Creates transport for sending to server
        /// </summary>
        /// <returns>Transport object</returns>
        public TPokerTimeoutsSettings CreateTransport()
        {
            // Every time value goes back through PrepareMilliseconds, the reverse of the
            // GetTimeSpan calls in the constructor, so a value that was null when read is passed
            // to it as null.
            TPokerTimeoutsSettings res = new TPokerTimeoutsSettings
            {
                timeToBuyChips_Millis = TLConverter.PrepareMilliseconds(TimeToBuyChips),
                timeToPostStraddle_Millis = TLConverter.PrepareMilliseconds(TimeToPostStraddle),
                timeToShowMuckPocketCards_Millis = TLConverter.PrepareMilliseconds(TimeToShowMuckPocketCards),
                showCanceledTournamentsTimeout_Millis = TLConverter.PrepareMilliseconds(TimeoutToShowCanceledTournaments),

                delayBeforeStartingFirstHand_Millis = TLConverter.PrepareMilliseconds(DelayBeforeStartingFirstHand),
                delayBetweenHands_Millis = TLConverter.PrepareMilliseconds(DelayBetweenHands),
                delayAfterBettingRound_Millis = TLConverter.PrepareMilliseconds(DelayAfterBettingRound),
                delayAfterBettingRoundWhenAllGoAllIn_Millis = TLConverter.PrepareMilliseconds(DelayAfterBettingRoundWhenAllGoAllIn),

                showWinnerCombination_Millis = TLConverter.PrepareMilliseconds(ShowWinnersCombination),
                showBbjAnimation_Millis = TLConverter.PrepareMilliseconds(ShowBbjAnimation),
                showBustedPlayerAnimation_Millis = TLConverter.PrepareMilliseconds(ShowBustedPlayerAnimation),
                showKoAnimation_Millis = TLConverter.PrepareMilliseconds(ShowKoAnimation),
                showBountyJpAnimation_Millis = TLConverter.PrepareMilliseconds(ShowBountyJpAnimation),
                buyInLimitPeriod_Millis = TLConverter.PrepareMilliseconds(BuyInLimitPeriod),

                kickInactivePlayersFromTableAfter_Millis  =  TLConverter.PrepareMilliseconds(KickInactivePlayersFromTableAfterTime),
                kickInactivePlayersFromBoostAfter_Minutes =  (int?)KickInactivePlayersFromBoostAfterTime?.TotalMinutes,
                kickInactivePlayersFromTableAfter_Hands = KickInactivePlayersFromTableAfterHands,
                unregisterLoggedOutPlayersFromSngAfter_Minutes = UnregisterLoggedOutPlayersFromSng,
                rematchInHuSng = RematchHuSng,
                timeToAcceptRejectRematch_Seconds = TimeToAcceptRejectRematch,
                playSameSng = PlaySameSng,

                chineseDelayBetweenRounds_Millis = TLConverter.PrepareMilliseconds(ChineseDelayBetweenRounds),
                chineseShowWinnerCombination_Millis = TLConverter.PrepareMilliseconds(ChineseShowWinnerCombination),

                ticketExpirationReminderConfig = TicketExpirationReminderConfig?.CreateTransport()
            };

            // The object is built fresh on each call, so changes made to it later do not reach the
            // properties of this instance.
            return res;
        }
    }
}
