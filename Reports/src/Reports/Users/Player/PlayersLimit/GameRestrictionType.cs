/*
 * Kinds of player game restriction, spanning deposit, spend, poker, time and self-exclusion
 * limits.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PlayersLimit
{
    enum GameRestrictionType
    {
        /// <summary>
        /// Implicit values run from 0 here to 10 at LimitsOnPokerSessions.
        /// </summary>
        DepositLimit,
        EstimatedMonthlySpend,
        PokerBuyInLimit,
        PokerLossLimit,
        GameTimeLimit,
        SelfExclusion,
        SelfExclusionRofus,
        TimeReminder,
        RemoteSystemLossLimit,
        RemoteSystemSelfExclusion,
        LimitsOnPokerSessions
    }
}
