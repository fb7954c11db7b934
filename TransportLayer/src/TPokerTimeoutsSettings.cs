/*
 * Groups poker timing and behaviour settings. Every value-type field is nullable, so null leaves
 * that setting without a value. The suffix on each name states its unit, and the suffixes differ:
 * Millis, Seconds, Minutes and Hands. A caller converting to TimeSpan must therefore read the
 * suffix. For example, kickInactivePlayersFromTableAfter_Millis of 30000 is 30 seconds, the same
 * span as timeToAcceptRejectRematch_Seconds of 30, while the _Hands field counts hands rather than
 * time.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerTimeoutsSettings : TBaseTransportObject
    {
        public long? buyInLimitPeriod_Millis;
        public long? chineseDelayBetweenRounds_Millis;
        public long? chineseShowWinnerCombination_Millis;
        public long? delayAfterBettingRoundWhenAllGoAllIn_Millis;
        public long? delayAfterBettingRound_Millis;
        public long? delayBeforeStartingFirstHand_Millis;
        public long? delayBetweenHands_Millis;
        public int? kickInactivePlayersFromBoostAfter_Minutes;
        public int? kickInactivePlayersFromTableAfter_Hands;
        public long? kickInactivePlayersFromTableAfter_Millis;
        public bool? playSameSng;
        public bool? rematchInHuSng;
        public long? showBbjAnimation_Millis;
        public long? showBountyJpAnimation_Millis;
        public long? showBustedPlayerAnimation_Millis;
        public long? showCanceledTournamentsTimeout_Millis;
        public long? showKoAnimation_Millis;
        public long? showWinnerCombination_Millis;
        public TTicketExpirationReminderConfig ticketExpirationReminderConfig;
        public int? timeToAcceptRejectRematch_Seconds;
        public long? timeToBuyChips_Millis;
        public long? timeToPostStraddle_Millis;
        public long? timeToShowMuckPocketCards_Millis;
        public int? unregisterLoggedOutPlayersFromSngAfter_Minutes;
    }
}
